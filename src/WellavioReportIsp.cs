using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Antivirus report
/// </summary>
public partial class WellavioReportIsp
{
    public int Id { get; set; }

    /// <summary>
    /// Ispid must be set before saving, because it is non-nullable and the null! default only
    /// silences the compiler.
    /// </summary>
    public string Ispid { get; set; } = null!;

    /// <summary>
    /// uuid
    /// </summary>
    public string? UserName { get; set; }

    /// <summary>
    /// The address is kept as free text, so the model does not check it is a valid IPv4 or IPv6
    /// address.
    /// </summary>
    public string? LastKnownIpaddress { get; set; }

    public string? ComputerName { get; set; }

    /// <summary>
    /// client Version
    /// </summary>
    public string? Version { get; set; }

    /// <summary>
    /// Date
    /// </summary>
    public DateTime? TheDate { get; set; }

    /// <summary>
    /// Granted access
    /// (0 - not set,1- browsing is allowed,2- browsing is blocked)
    /// </summary>
    public short? GrantedAccess { get; set; }
}
