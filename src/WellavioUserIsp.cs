/*
 * Entity row tying a user to an ISP account, with login, pack, order, shipping and activation
 * data. IspId and Pack are nullable ints that sit beside the optional Isp and PackNavigation
 * objects, while User is required.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserIsp
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int? Status { get; set; }

    public int? IspId { get; set; }

    public string? IspLogin { get; set; }

    public string? IspPassword { get; set; }

    public int? Pack { get; set; }

    public string? IspCustId { get; set; }

    public string? Comments { get; set; }

    public string? Documentation { get; set; }

    public int? Adminid { get; set; }

    public int? RauterRented { get; set; }

    public DateTime? TheDate { get; set; }

    public int? OrderStatus { get; set; }

    public string? ShippingComments { get; set; }

    public DateTime? CancelDate { get; set; }

    public DateTime? ActiveDate { get; set; }

    public int? ServiceId { get; set; }

    public int? RauterTypeId { get; set; }

    public virtual WellavioIsp? Isp { get; set; }

    public virtual WellavioIspPack? PackNavigation { get; set; }

    /// <summary>
    /// The null! only silences the nullable warning; the property reads null until EF Core or the
    /// caller assigns it.
    /// </summary>
    public virtual WellavioUser User { get; set; } = null!;
}
