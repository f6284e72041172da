/*
 * Gives each card type id a required name.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCreditCardType
{
    public int Id { get; set; }

    public string CreditCardType { get; set; } = null!;
}
