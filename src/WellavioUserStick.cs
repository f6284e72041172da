/*
 * Entity row for a user's stick record, holding company, SIM and NetSpark identifiers, connection
 * mode pack, monthly usage, order and shipping state, and several dates. Company is optional while
 * User is required.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserStick
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int? Status { get; set; }

    public int? CompanyId { get; set; }

    public string? NtLogin { get; set; }

    public string? SimId { get; set; }

    public int? ConnModePack { get; set; }

    public string? NetSparkId { get; set; }

    public string? NetSparkUserId { get; set; }

    public int? MonthUsage { get; set; }

    public string? Ip019 { get; set; }

    public string? ProdId { get; set; }

    public string? Comments { get; set; }

    public string? Documentation { get; set; }

    public int? Adminid { get; set; }

    public DateTime? TheDate { get; set; }

    public int? OrderStatus { get; set; }

    public string? ShippingComments { get; set; }

    public DateTime? CancelDate { get; set; }

    public DateTime? ActiveDate { get; set; }

    public DateTime? NtconnModeExpiresOn { get; set; }

    public int? PrevNtconnMode { get; set; }

    public int? ServiceId { get; set; }

    /// <summary>
    /// HighestPack is a separate int from ConnModePack; nothing in this class keeps the two in
    /// step.
    /// </summary>
    public int? HighestPack { get; set; }

    public DateTime? LastUpdated { get; set; }

    public DateTime? SendToFixingDate { get; set; }

    /// <summary>
    /// CompanyId and Company are separate properties; assigning one does not change the other
    /// inside this class.
    /// </summary>
    public virtual WellavioStickCompany? Company { get; set; }

    public virtual WellavioUser User { get; set; } = null!;
}
