/*
 * Records one contact: name, address, phone, reason, comment and long description, creation,
 * callback and closing dates, status and department, admin ids, a required UserId and Priority,
 * MinWaiting, a recording file and client machine and version strings.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProspect
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? FirstName { get; set; }

    public string? Address { get; set; }

    public string? Telephone { get; set; }

    public string? Reason { get; set; }

    public string? Comment { get; set; }

    public string? LongDescription { get; set; }

    public DateTime? TheDate { get; set; }

    public int? Status { get; set; }

    public int? PhoneProspect { get; set; }

    public int? AdminId { get; set; }

    public DateTime? DateCallBack { get; set; }

    public int? AdminCallBack { get; set; }

    public int? Dept { get; set; }

    /// <summary>
    /// UserId and Priority are non-nullable ints, so a new instance reads zero for both rather than
    /// null.
    /// </summary>
    public int UserId { get; set; }

    public int? MinWaiting { get; set; }

    public DateTime? DateClosed { get; set; }

    public int Priority { get; set; }

    public string? RecordingFile { get; set; }

    public string? WindowsMachine { get; set; }

    public string? WindowsUsers { get; set; }

    public string? WellavioVersion { get; set; }
}
