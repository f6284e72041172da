/*
 * Links an optional ProfileId to an optional CategoryId.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProfileCategory
{
    public int Id { get; set; }

    public int? ProfileId { get; set; }

    public int? CategoryId { get; set; }
}
