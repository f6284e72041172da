namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Scanned Urls
/// </summary>
public partial class WellavioScannedUrl
{
    public int Id { get; set; }

    /// <summary>
    /// SiteId can be null, so a scanned URL does not have to match any site row.
    /// </summary>
    public int? SiteId { get; set; }

    /// <summary>
    /// The URL is kept as given and can be null.
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// Site status
    /// 0) Site no defined
    /// 1) Site successfully added
    /// 2) Virustotal can not analize site
    /// 3) Adult content
    /// </summary>
    public bool? Status { get; set; }
}
