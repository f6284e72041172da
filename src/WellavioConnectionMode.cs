/*
 * Describes a connection type by id, with a required description and an optional speed.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioConnectionMode
{
    public int ConnectionId { get; set; }

    public string Decsription { get; set; } = null!;

    public double? Speed { get; set; }
}
