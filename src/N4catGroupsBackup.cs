/*
 * Repeats N4catGroup's scalar fields exactly but has no rule collections, so it holds a flat copy
 * of one group's own values.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4catGroupsBackup
{
    public int Id { get; set; }

    /// <summary>
    /// The null! initialisers only silence nullable warnings; these strings stay null until
    /// assigned.
    /// </summary>
    public string ShortDesc { get; set; } = null!;

    public string LongDesc { get; set; } = null!;

    public bool AlwaysBlack { get; set; }

    public int ParentId { get; set; }

    public bool DefaultBlack { get; set; }

    public bool Virtual { get; set; }

    public string ShortDescHe { get; set; } = null!;

    public string LongDescHe { get; set; } = null!;
}
