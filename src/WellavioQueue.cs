/*
 * Holds an optional TableId and a required ActionId.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioQueue
{
    public int Id { get; set; }

    public int? TableId { get; set; }

    public int ActionId { get; set; }
}
