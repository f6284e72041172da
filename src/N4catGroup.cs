/*
 * Describes a category group with short and long descriptions, three flags and a parent id, and
 * carries its override-rule and rule collections.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class N4catGroup
{
    public int Id { get; set; }

    public string ShortDesc { get; set; } = null!;

    public string LongDesc { get; set; } = null!;

    public bool AlwaysBlack { get; set; }

    /// <summary>
    /// ParentId is a non-nullable int, so a group with no parent set still holds 0.
    /// </summary>
    public int ParentId { get; set; }

    public bool DefaultBlack { get; set; }

    public bool Virtual { get; set; }

    public string ShortDescHe { get; set; } = null!;

    public string LongDescHe { get; set; } = null!;

    /// <summary>
    /// Both collections start as empty lists, so a new instance has non-null collections until one
    /// is reassigned.
    /// </summary>
    public virtual ICollection<WellavioN4catOverrideRule> WellavioN4catOverrideRules { get; set; } = new List<WellavioN4catOverrideRule>();

    public virtual ICollection<WellavioN4catRule> WellavioN4catRules { get; set; } = new List<WellavioN4catRule>();
}
