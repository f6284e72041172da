/*
 * Tracks one video entry with a status flag, level, domain, admin and first user, plus checked and
 * take-to-check dates.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioVideoSublink
{
    public int Id { get; set; }

    public string? VideoId { get; set; }

    public string? AdminId { get; set; }

    public bool? Status { get; set; }

    public DateTime? Date { get; set; }

    public DateTime? CheckedDate { get; set; }

    public int? KosherLevel { get; set; }

    public string? Domain { get; set; }

    public string? FirstUserId { get; set; }

    public DateTime? TakeToCheckDate { get; set; }

    /// <summary>
    /// Nullable bool, so it can be true, false or unset.
    /// </summary>
    public bool? IsTakeToCheck { get; set; }
}
