/*
 * Gives an optional action id two optional display names, NameHe and NameEn.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminAction
{
    public int Id { get; set; }

    public int? ActionId { get; set; }

    public string? NameHe { get; set; }

    public string? NameEn { get; set; }
}
