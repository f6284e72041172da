/*
 * Stores one payment record: required user and payment-mode ids, an optional credit card id and
 * Validity date, and three required strings.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPayment
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int PaymentModeId { get; set; }

    public int? CreditCardId { get; set; }

    public DateTime? Validity { get; set; }

    /// <summary>
    /// These three strings use null! to count as non-nullable, but each stays null until assigned.
    /// </summary>
    public string HolderName { get; set; } = null!;

    public string CardNumber { get; set; } = null!;

    public string IdentityNumber { get; set; } = null!;
}
