/*
 * Entity row logging a video site update request per user and site, with API name, payload, retry
 * count, error message and response type.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioVideoSiteUpdate
{
    public int Id { get; set; }

    public DateTime? InsertDate { get; set; }

    public int? UserId { get; set; }

    public int? SiteId { get; set; }

    public string? RequestApi { get; set; }

    public string? RequestData { get; set; }

    public int? Retry { get; set; }

    public string? ErrorMessage { get; set; }

    public string? ResponseType { get; set; }
}
