/*
 * Holds one key/value entry that may belong to a named script through ScriptId and the Script
 * navigation.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4specialIni
{
    public int Id { get; set; }

    public string KeyName { get; set; } = null!;

    public string Value { get; set; } = null!;

    public int? ScriptId { get; set; }

    public int? AdminId { get; set; }

    /// <summary>
    /// DeleteNotAdd is nullable here, unlike the required flag of the same name on the override
    /// class.
    /// </summary>
    public bool? DeleteNotAdd { get; set; }

    public virtual N4specialIniName? Script { get; set; }
}
