/*
 * Entity row granting a user a site with allow, charge, expiry, count and audit fields; only the
 * Site object is navigable, not the user.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserSite
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int SiteId { get; set; }

    public bool? LoadSubLinks { get; set; }

    /// <summary>
    /// Allowed and ChargeUser are short, not bool like LoadSubLinks, so they can hold more than two
    /// values.
    /// </summary>
    public short? Allowed { get; set; }

    public DateTime? DateAdded { get; set; }

    public DateTime? DateEdited { get; set; }

    public short? ChargeUser { get; set; }

    public DateTime? ExpiresOn { get; set; }

    public int? Count { get; set; }

    public int? AddedType { get; set; }

    public string? Reason { get; set; }

    public string? AddedBy { get; set; }

    public int? OpenSiteBeats { get; set; }

    public string? CheckedBy { get; set; }

    public virtual WellavioSite Site { get; set; } = null!;
}
