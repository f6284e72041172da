/*
 * Logs one client message: user id and date, form and function names, computer and user names,
 * version, OS, browser, serial, IP and machine strings, an optional SentSites integer and
 * TheMessage text.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioMsgLog
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public DateTime? TheDate { get; set; }

    public string? TheForm { get; set; }

    public string? TheFunction { get; set; }

    public string? ComputerName { get; set; }

    public string? UserName { get; set; }

    public int? SentSites { get; set; }

    public string? EWellavioVersion { get; set; }

    public string? OperatingSystem { get; set; }

    public string? Browser { get; set; }

    public string? Serial { get; set; }

    public string? Ipaddress { get; set; }

    /// <summary>
    /// A string, not a bool; the leading underscore is needed because a C# identifier cannot start
    /// with a digit.
    /// </summary>
    public string? _64bit { get; set; }

    public string? TheMessage { get; set; }

    public string? MachineId { get; set; }
}
