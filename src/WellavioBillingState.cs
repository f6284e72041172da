/*
 * Records a billing status for an invoice with a retry number and date; every field except Id may
 * be null.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBillingState
{
    public int Id { get; set; }

    public int? GemeniId { get; set; }

    public int? InvoiceId { get; set; }

    public int? StatusId { get; set; }

    public int? BillingRetryNumber { get; set; }

    public DateTime? TheDate { get; set; }
}
