/*
 * Holds one SIM line's record: SIM, ICCID, two statuses, change and last-seen times, session and
 * network details, usage figures, device, location, APN and product.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCellcomUser
{
    public int Id { get; set; }

    public string Sim { get; set; } = null!;

    public string? Iccid { get; set; }

    /// <summary>
    /// Status is an int here but text in Wellavio019User.
    /// </summary>
    public int? StstusCellcom { get; set; }

    public string StstusNetspark { get; set; } = null!;

    public DateTime? LastChanged { get; set; }

    /// <summary>
    /// Internetg and InSession are free text, not flags.
    /// </summary>
    public string? Internetg { get; set; }

    public DateTime? Lastsean { get; set; }

    public string? InSession { get; set; }

    public string? NetworkType { get; set; }

    public int? ProductCellcom { get; set; }

    /// <summary>
    /// PrecentUsage and PackageUsage are stored separately; nothing here derives one from the
    /// other.
    /// </summary>
    public int? PrecentUsage { get; set; }

    public int? PackageUsage { get; set; }

    public string? Imei { get; set; }

    public string? Device { get; set; }

    public string? Location { get; set; }

    public string? Apn { get; set; }

    public string ProductWellavio { get; set; } = null!;
}
