/*
 * Gives an optional CategoryId two optional name strings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProfilesCategory
{
    public int Id { get; set; }

    public int? CategoryId { get; set; }

    public string? NameHe { get; set; }

    public string? NameEn { get; set; }
}
