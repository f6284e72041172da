/*
 * Names a billing mode in two required text fields keyed by Id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBillingMode
{
    public int Id { get; set; }

    public string CompNameHe { get; set; } = null!;

    public string CompNameEn { get; set; } = null!;
}
