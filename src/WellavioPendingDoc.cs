/*
 * Tracks one document: optional admin, user and site ids, DocType and Status, a SentBack value
 * with its date, a creation date, an ExpiresOn date and a URL.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPendingDoc
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public int? UserId { get; set; }

    public int? DocType { get; set; }

    public int? SentBack { get; set; }

    public DateTime? Thedate { get; set; }

    public DateTime? SentBackdate { get; set; }

    public DateTime? ExpiresOn { get; set; }

    public string? Url { get; set; }

    public int? Status { get; set; }

    public int? SiteId { get; set; }
}
