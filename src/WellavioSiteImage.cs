namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSiteImage
{
    /// <summary>
    /// SiteId is required, and Status can be null when no approval decision has been made.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// site id
    /// </summary>
    public int SiteId { get; set; }

    /// <summary>
    /// picture url
    /// </summary>
    public string? ImageUrl { get; set; }

    /// <summary>
    /// url status type
    /// 1-approved
    /// 2-forbidden
    /// </summary>
    public short? Status { get; set; }
}
