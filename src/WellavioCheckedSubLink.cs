/*
 * Stores a required URL under a required group id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCheckedSubLink
{
    public int Id { get; set; }

    public string Url { get; set; } = null!;

    public int GroupId { get; set; }
}
