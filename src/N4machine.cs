/*
 * Describes one machine by its string MachineId: last user and license serial, baseline id and
 * upload and download times, operating-system build details, client versions, last login time and
 * address, and a log profile name.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class N4machine
{
    public string MachineId { get; set; } = null!;

    /// <summary>
    /// LastUserId is non-nullable, so a new instance holds 0 until it is set.
    /// </summary>
    public int LastUserId { get; set; }

    public string LastLicenseSerial { get; set; } = null!;

    /// <summary>
    /// The baseline is a nullable int with no navigation property, so any link to a baseline record
    /// is by value only.
    /// </summary>
    public int? KomodiaInibaseline { get; set; }

    public DateTime? KomodiaInilastUpload { get; set; }

    public DateTime? KomodiaInilastDownload { get; set; }

    public string? WindowsProductName { get; set; }

    public string? WindowsBuildNumber { get; set; }

    public string? WindowsFullBuildText { get; set; }

    public string? MachineName { get; set; }

    public string? WindowsUserName { get; set; }

    public string? WellavioVersion { get; set; }

    public string? NwmediaVersion { get; set; }

    public DateTime? LastLoginTime { get; set; }

    public string? IpAddress { get; set; }

    public string? Hint { get; set; }

    public string? OsTypeByUa { get; set; }

    public string? CloudLogProfile { get; set; }
}
