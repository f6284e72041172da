using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSupportCrfHistory
{
    /// <summary>
    /// EventId is both the key and the link to Event, which is the parent WellavioSupportCrf row.
    /// </summary>
    public int EventId { get; set; }

    /// <summary>
    /// What was done for the case
    /// </summary>
    public string? ActionTaken { get; set; }

    /// <summary>
    /// The customer's response to the treatment
    /// </summary>
    public string? CustomerResponse { get; set; }

    /// <summary>
    /// Handler employee ID number
    /// </summary>
    public int SupportPersonId { get; set; }

    /// <summary>
    /// StatusId and Date can be null, so history entries may lack them.
    /// </summary>
    public int? StatusId { get; set; }

    public DateTime? Date { get; set; }

    /// <summary>
    /// Event is non-nullable and must be loaded before it is read.
    /// </summary>
    public virtual WellavioSupportCrf Event { get; set; } = null!;
}
