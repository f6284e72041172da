/*
 * Holds one key/value entry, optionally tied to a machine and a user; DeleteNotAdd is a required
 * flag that starts as false.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4komodiaInioverride
{
    public int Id { get; set; }

    public string? MachineId { get; set; }

    public string KeyName { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool DeleteNotAdd { get; set; }

    public int? UserId { get; set; }
}
