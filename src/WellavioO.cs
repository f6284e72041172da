/*
 * Pairs an integer Id with one optional string.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioO
{
    public int Id { get; set; }

    public string? Os { get; set; }
}
