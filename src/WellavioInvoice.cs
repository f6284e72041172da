/*
 * Records one invoice, whose InvoiceId is separate from the row Id, with a date, user id, and
 * integer Payments, PaymentMode and ActionType values.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioInvoice
{
    public int Id { get; set; }

    public int? InvoiceId { get; set; }

    public DateTime? InvoiceDate { get; set; }

    public int? UserId { get; set; }

    public int? Payments { get; set; }

    public int? PaymentMode { get; set; }

    public int? ActionType { get; set; }
}
