/*
 * Logs one action with optional action, admin, user and site ids, an ActionDate and a separate
 * RequestDate, description and user-comment text, and the request's IP, URL and ReqRef strings.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioLog
{
    public int Id { get; set; }

    public int? ActionId { get; set; }

    public int? AdminId { get; set; }

    public int? UserId { get; set; }

    public int? SiteId { get; set; }

    public DateTime? ActionDate { get; set; }

    public string? Description { get; set; }

    public string? UserComments { get; set; }

    public DateTime? RequestDate { get; set; }

    public string? Ipaddress { get; set; }

    public string? RequestUrl { get; set; }

    public string? ReqRef { get; set; }
}
