/*
 * Pairs a PaymentId with an optional Description.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioPaymentMode
{
    public int PaymentId { get; set; }

    public string? Description { get; set; }
}
