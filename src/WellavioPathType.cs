/*
 * Keyed by a string Id set to null!, so it stays null until assigned; the other fields control
 * display.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPathType
{
    public string Id { get; set; } = null!;

    public string? DisplayName { get; set; }

    public bool? DisplayOnly { get; set; }

    public int? DisplayId { get; set; }
}
