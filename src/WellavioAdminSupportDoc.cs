/*
 * One node of support documentation: a required key and two descriptions, plus optional tree
 * level, URL and access level.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminSupportDoc
{
    public int Id { get; set; }

    public string KeyIndex { get; set; } = null!;

    public int? NodeLevel { get; set; }

    public string DescriptionHe { get; set; } = null!;

    public string DescriptionEn { get; set; } = null!;

    public string? Url { get; set; }

    public int? AccessLevel { get; set; }
}
