/*
 * Describes one named filter level: Name and DisplayName, an Allowed value, bool? switches for
 * image, search-image, category, video and Flash handling, plus priority, tag-scan and Tags
 * settings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioFilterLevel
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? DisplayName { get; set; }

    public int? Allowed { get; set; }

    /// <summary>
    /// Each bool? here has three states, so null must be handled apart from false.
    /// </summary>
    public bool? ImageFilter { get; set; }

    public bool? SearchImage { get; set; }

    public bool? CategoryFilter { get; set; }

    public bool? AllowVideo { get; set; }

    public bool? AllowFlash { get; set; }

    public int? PriorityFiltering { get; set; }

    public int? ScanForTags { get; set; }

    public string? Tags { get; set; }
}
