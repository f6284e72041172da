/*
 * Records one phone call: the number, user, admin, prospect and action ids, comments, MinWaiting,
 * a department code, a date, recording-file and link strings, and User and Admin objects.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPhoneCall
{
    public int Id { get; set; }

    public string? Phone { get; set; }

    public int? UserId { get; set; }

    public string? Comments { get; set; }

    public int? MinWaiting { get; set; }

    public int? DepartmentCode { get; set; }

    public DateTime? Thedate { get; set; }

    public int? AdminId { get; set; }

    public int? Tsid { get; set; }

    public string? RecordingFile { get; set; }

    public string? TelegramLink { get; set; }

    public int? ProspectId { get; set; }

    public int? ActionId { get; set; }

    /// <summary>
    /// The call's system message; empty or null for an ordinary call.
    /// </summary>
    public string? WellavioMessage { get; set; }

    /// <summary>
    /// User and Admin are both WellavioUser objects, and either may be null.
    /// </summary>
    public virtual WellavioUser? User { get; set; }

    public virtual WellavioUser? Admin { get; set; }
}
