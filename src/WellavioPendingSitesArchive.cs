/*
 * Archives one handled request: user, dates, admin and Added values, the pending-site, mail and
 * site ids, request and final URLs, comments, Cats and Dec values, and client machine and version
 * strings.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPendingSitesArchive
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public DateTime? TheDate { get; set; }

    public int? Added { get; set; }

    public int? AdminId { get; set; }

    public DateTime? RequestDate { get; set; }

    public int? PendingSitesId { get; set; }

    public int? MailId { get; set; }

    public string? Ipaddress { get; set; }

    public string? UserComments { get; set; }

    public int? Remove { get; set; }

    public int? SiteId { get; set; }

    public string? RequestUrl { get; set; }

    public string? Url { get; set; }

    public string? Cats { get; set; }

    /// <summary>
    /// A string here but an int? in WellavioPendingSite, so copying one into the other needs a
    /// conversion.
    /// </summary>
    public string? Dec { get; set; }

    public string? ReqRef { get; set; }

    public int? Reqsid { get; set; }

    public string? WindowsMachine { get; set; }

    public string? WindowsUsers { get; set; }

    public string? WellavioVersion { get; set; }
}
