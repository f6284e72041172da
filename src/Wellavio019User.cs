/*
 * Holds one SIM line's record: SIM and optional ICCID, two required status texts, two IP
 * addresses, device and IMEI, last-seen time, package usage figures and products.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class Wellavio019User
{
    /// <summary>
    /// Status texts and ProductWellavio are required; most usage and device fields may be null.
    /// </summary>
    public int Id { get; set; }

    public string Fs19id { get; set; } = null!;

    public string Sim { get; set; } = null!;

    public string? Iccid { get; set; }

    public string StstusFs19 { get; set; } = null!;

    public string StstusNetspark { get; set; } = null!;

    public string? IpFs19 { get; set; }

    public string? IpNetspark { get; set; }

    public string? Imei { get; set; }

    public string? Device { get; set; }

    public DateTime? Lastsean { get; set; }

    /// <summary>
    /// PackageUsage, PackageForUse and PrecentForUse are separate nullable ints; nothing here
    /// derives one from the others.
    /// </summary>
    public int? PackageUsage { get; set; }

    public int? PackageForUse { get; set; }

    public int? ProductFs19 { get; set; }

    public int? PrecentForUse { get; set; }

    public string ProductWellavio { get; set; } = null!;

    public int? StatusId { get; set; }
}
