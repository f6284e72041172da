/*
 * Stores one time record for a required UserId: optional start and end times, an IP string for
 * each, an optional Project id and int flags.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioEmployee
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }

    public string? Ipaddress { get; set; }

    /// <summary>
    /// Non-nullable ints like this one and the two below start at zero, not null, on a new
    /// instance.
    /// </summary>
    public int EndTimeChanged { get; set; }

    public int StartTimeChanged { get; set; }

    public int IsFriday { get; set; }

    public int? Project { get; set; }

    public string? EndIpAddress { get; set; }
}
