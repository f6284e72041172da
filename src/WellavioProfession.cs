/*
 * Pairs an Id with two optional name strings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProfession
{
    public int Id { get; set; }

    public string? NameHe { get; set; }

    public string? NameEn { get; set; }
}
