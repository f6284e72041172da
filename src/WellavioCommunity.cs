/*
 * Community row whose Key and DisplayName or Name feed the user-types lookup.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCommunity
{
    public int Id { get; set; }

    public string? Key { get; set; }

    public string? Name { get; set; }

    public string? DisplayName { get; set; }
}
