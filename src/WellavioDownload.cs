/*
 * Records one download by a user: time, file, order, He and En product texts, picture flag, URL,
 * site address, allowed flag and filtering level.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioDownload
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public DateTime? TheDate { get; set; }

    public string? FileDownloaded { get; set; }

    public int? OrderId { get; set; }

    public string? ProductNameHe { get; set; }

    public string? ProductDescriptionHe { get; set; }

    public string? ProductNameEn { get; set; }

    public string? ProductDescriptionEn { get; set; }

    /// <summary>
    /// HasPicture is a nullable int while Allowed is a nullable bool, so the two flags are tested
    /// differently.
    /// </summary>
    public int? HasPicture { get; set; }

    public string? Url { get; set; }

    public string? SiteIp { get; set; }

    public bool? Allowed { get; set; }

    public string? ContentFilteringLevel { get; set; }
}
