/*
 * Defines a list type with a required Name and DisplayName, an optional DisplayOnly flag and an
 * optional code string.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioActiveListType
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public string DisplayName { get; set; } = null!;

    public bool? DisplayOnly { get; set; }

    public string? NetsparkCode { get; set; }
}
