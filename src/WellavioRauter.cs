/*
 * Records one entry with optional user, admin and service ids, a Status, registration and
 * cancellation dates and a Documentation string.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioRauter
{
    public int Id { get; set; }

    public int? Userid { get; set; }

    public int? Status { get; set; }

    public DateTime? DateRegistered { get; set; }

    public DateTime? DateCanceled { get; set; }

    public string? Documentation { get; set; }

    public int? Adminid { get; set; }

    public int? ServiceId { get; set; }
}
