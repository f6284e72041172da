/*
 * Has the same scalar fields as N4catGroup and N4catGroupsBackup but no navigation collections,
 * holding one group's values as a flat row.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4catGroupsUpdate
{
    public int Id { get; set; }

    public string ShortDesc { get; set; } = null!;

    public string LongDesc { get; set; } = null!;

    /// <summary>
    /// AlwaysBlack, DefaultBlack and Virtual are non-nullable and start as false.
    /// </summary>
    public bool AlwaysBlack { get; set; }

    public int ParentId { get; set; }

    public bool DefaultBlack { get; set; }

    public bool Virtual { get; set; }

    public string ShortDescHe { get; set; } = null!;

    public string LongDescHe { get; set; } = null!;
}
