/*
 * Stores one license row for a required UserId: the Serial, an Expires string, last-login
 * computer, machine, Windows user and IP details, version strings and dates, and short and int
 * flags for uninstalling, charging, updating, forced refresh and blocking.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioLicense
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public string? Serial { get; set; }

    /// <summary>
    /// Expires is a string, not a DateTime, so any date comparison on it needs parsing first.
    /// </summary>
    public string? Expires { get; set; }

    public string? ComputerLastLogin { get; set; }

    public short CanUninstall { get; set; }

    public string? ComputerName { get; set; }

    public string? IpAddress { get; set; }

    public string? EnativVersion { get; set; }

    public short ChargeUser { get; set; }

    public string? ReasonUnInstall { get; set; }

    public string? KomodiaVersion { get; set; }

    public string? WindowsUser { get; set; }

    public DateTime? ExactLoginTime { get; set; }

    public string? MachineId { get; set; }

    public short? CanUpdate { get; set; }

    public int? ForceRefreshWellavio { get; set; }

    public int? BlockActivity { get; set; }

    public DateTime? VersionUpdateDate { get; set; }
}
