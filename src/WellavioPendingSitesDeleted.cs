/*
 * Keeps a deleted request with every field nullable, Id included, plus a DeletedOn timestamp;
 * WellavioPendingSite makes RequestWaitingClient and Remove non-nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPendingSitesDeleted
{
    public int? Id { get; set; }

    public string? Url { get; set; }

    public int? Userid { get; set; }

    public DateTime? Date { get; set; }

    public int? WorkingOn { get; set; }

    public int? RequestWaitingClient { get; set; }

    public int? Remove { get; set; }

    public string? UserComments { get; set; }

    public DateTime? DeletedOn { get; set; }
}
