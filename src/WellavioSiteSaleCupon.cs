using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Discount coupons to customers to buy in online shop
/// </summary>
public partial class WellavioSiteSaleCupon
{
    /// <summary>
    /// Id is the key. All other coupon fields are nullable, so a coupon row may have no name,
    /// discount or expiry.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Record creation date
    /// </summary>
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Record update date
    /// </summary>
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Cupon
    /// </summary>
    public string? CuponName { get; set; }

    /// <summary>
    /// Discount value in percents
    /// </summary>
    public int? Discount { get; set; }

    /// <summary>
    /// Cupon Type Id
    /// </summary>
    public int? DiscountType { get; set; }

    /// <summary>
    /// If cupon is active
    /// </summary>
    public int? CuponActive { get; set; }

    /// <summary>
    /// Cupon expiration date
    /// </summary>
    public DateTime? CuponExpiredDate { get; set; }
}
