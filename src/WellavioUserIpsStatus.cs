/*
 * Lookup row pairing an Id with a required status text.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserIpsStatus
{
    public int Id { get; set; }

    public string Status { get; set; } = null!;
}
