/*
 * Holds one link row in which every field, from the long id to the url and filtering flags, may be
 * null.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class TempCleanLink
{
    public long? Id { get; set; }

    public int? SubId { get; set; }

    public bool? CategoryFiltering { get; set; }

    public bool? ImageFiltering { get; set; }

    public short? Allowed { get; set; }

    public string? Url { get; set; }

    public int? ScanForTags { get; set; }
}
