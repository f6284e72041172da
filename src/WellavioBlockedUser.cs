/*
 * Tracks one user's block record: required last address and user id, active state as an int, a
 * count, recent URLs and a date.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlockedUser
{
    public int Id { get; set; }

    public string LastKnownIpaddress { get; set; } = null!;

    public int UserId { get; set; }

    public int? Count { get; set; }

    /// <summary>
    /// Active is a required int rather than a bool, so it starts at 0 on a new instance.
    /// </summary>
    public int Active { get; set; }

    public string? LastUrlrequested { get; set; }

    public string? Urlrequested0 { get; set; } = null!;

    public string? Urlrequested1 { get; set; } = null!;

    public DateTime? TheDate { get; set; }
}
