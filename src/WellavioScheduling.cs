using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// User activity scheduling
/// </summary>
public partial class WellavioScheduling
{
    public int Id { get; set; }

    /// <summary>
    /// UserId is a required integer, and 0 is stored when it is not set.
    /// </summary>
    public int UserId { get; set; }

    public DateTime? FromDate { get; set; }

    /// <summary>
    /// Duration is a TimeOnly, so one entry cannot be longer than 23:59:59.9999999.
    /// </summary>
    public TimeOnly? Duration { get; set; }

    /// <summary>
    /// TypeId is the required key behind Type, so it must name an existing WellavioSchedulingType
    /// row.
    /// </summary>
    public int TypeId { get; set; }

    /// <summary>
    /// if 0 then general
    /// </summary>
    public int UserTemplateId { get; set; }

    public string? DaysOfWeek { get; set; }

    public bool? Active { get; set; }

    public string? Ip { get; set; }

    public bool? IsRunning { get; set; }

    /// <summary>
    /// Comments for tech support
    /// </summary>
    public string? Comments { get; set; }

    /// <summary>
    /// FromTime holds only the time of day. FromDate holds the date part separately.
    /// </summary>
    public TimeOnly? FromTime { get; set; }

    /// <summary>
    /// scheduling id
    /// </summary>
    public string? SchId { get; set; }

    /// <summary>
    /// Readable Days of week for logs
    /// </summary>
    public string? DaysOfWeekToDisplay { get; set; }

    /// <summary>
    /// Readable From Time for logs
    /// </summary>
    public TimeOnly? FromTimeToDisplay { get; set; }

    /// <summary>
    /// Readable To Time for logs
    /// </summary>
    public TimeOnly? ToTimeToDisplay { get; set; }

    public bool? NextDay { get; set; }

    /// <summary>
    /// Type is non-nullable in the model, so it must be loaded or set before it is read.
    /// </summary>
    public virtual WellavioSchedulingType Type { get; set; } = null!;

    /// <summary>
    /// UserTemplate is the required navigation for UserTemplateId, and it must be loaded before it
    /// is read.
    /// </summary>
    public virtual WellavioUser UserTemplate { get; set; } = null!;
}
