/*
 * Records one site request from a required UserId: URL and name, dates, approval and working
 * state, internal and user comments, IP and computer details, ExpiresHours, admin id, Cats and Dec
 * values, request-reference fields and client version strings.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPendingSite
{
    public int Id { get; set; }

    public string? Url { get; set; }

    public string? SiteName { get; set; }

    public int UserId { get; set; }

    public DateTime? Date { get; set; }

    public int? Approved { get; set; }

    public string? InternalComments { get; set; }

    public int? WorkingOn { get; set; }

    /// <summary>
    /// RequestWaitingClient and Remove below are non-nullable ints, so a new instance starts with
    /// both at zero.
    /// </summary>
    public int RequestWaitingClient { get; set; }

    public int Remove { get; set; }

    public string? UserComments { get; set; }

    public DateTime? DatePush { get; set; }

    public string? Ipaddress { get; set; }

    public string? ComputerName { get; set; }

    public int? VaadaApproved { get; set; }

    public string? Ccemail { get; set; }

    public int? ExpiresHours { get; set; }

    public int? AdminId { get; set; }

    public string? Cats { get; set; }

    /// <summary>
    /// Dec is an int? here but a string in WellavioPendingSitesArchive.
    /// </summary>
    public int? Dec { get; set; }

    public string? ReqRef { get; set; }

    public int? ReqSid { get; set; }

    public string? WindowsMachine { get; set; }

    public string? WindowsUsers { get; set; }

    public string? WellavioVersion { get; set; }
}
