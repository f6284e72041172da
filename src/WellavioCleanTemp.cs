/*
 * Keeps one URL entry with category and image filtering flags, an allowed value and a tag-scan
 * setting.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCleanTemp
{
    public int SubId { get; set; }

    /// <summary>
    /// Id is a nullable long, while SubId is the required int.
    /// </summary>
    public long? Id { get; set; }

    public bool? CateroryFiltering { get; set; }

    public bool? ImageFiltering { get; set; }

    public short? Allowed { get; set; }

    public string? Url { get; set; }

    public int? ScanForTags { get; set; }
}
