/*
 * Pairs an Id with two strings, Mode and ModeEn.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioMode
{
    public int Id { get; set; }

    public string? Mode { get; set; }

    public string? ModeEn { get; set; }
}
