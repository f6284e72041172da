/*
 * Holds one discount record as plain properties. Only Id is non-nullable, and DiscountValue is an
 * int, so fractional values cannot be stored.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public class WellavioUserDiscount
{
    public int Id { get; set; }

    public int? ServiceId { get; set; }

    public int? UserId { get; set; }

    public int? Type { get; set; }

    public int? DiscountType { get; set; }

    public int? DiscountValue { get; set; }

    public DateTime? TheDate { get; set; }
}
