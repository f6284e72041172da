/*
 * Links an optional AdminId to an optional PendingSiteId with a date and a Waiting value.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPendingSitesQueue
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public int? PendingSiteId { get; set; }

    public DateTime? TheDate { get; set; }

    public int? Waiting { get; set; }
}
