/*
 * Describes one site listed in a mail: URL, category, name, SiteId, comment and request strings,
 * tied to its Mail through MailId.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioMailSite
{
    public int MailId { get; set; }

    public string? Url { get; set; }

    public string? Category { get; set; }

    public string? SiteName { get; set; }

    public int SiteId { get; set; }

    public string? AutoComment { get; set; }

    public string? OriginalRequest { get; set; }

    /// <summary>
    /// Set to null! so the compiler treats it as non-nullable, yet it stays null until assigned.
    /// </summary>
    public virtual WellavioMail Mail { get; set; } = null!;
}
