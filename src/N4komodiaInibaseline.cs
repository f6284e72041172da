/*
 * Stores one key/value pair under a baseline through BaselineNameId; only the value may be null.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4komodiaInibaseline
{
    public int Id { get; set; }

    public int BaselineNameId { get; set; }

    public string KeyName { get; set; } = null!;

    public string? Value { get; set; }
}
