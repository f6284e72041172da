/*
 * Pairs an integer GroupId with an optional GroupName.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGroup
{
    public int GroupId { get; set; }

    public string? GroupName { get; set; }
}
