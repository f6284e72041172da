/*
 * Names one action with a DisplayName and an optional ViewLog flag.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioLogAction
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? DisplayName { get; set; }

    public bool? ViewLog { get; set; }
}
