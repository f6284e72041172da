/*
 * Describes one profile keyed by ProfileId and gathers three lists of objects that carry that
 * ProfileId (override rules, user assignments and rules), each starting empty.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioN4catProfile
{
    public int ProfileId { get; set; }

    public string? ProfileName { get; set; }

    public virtual ICollection<WellavioN4catOverrideRule> WellavioN4catOverrideRules { get; set; } = new List<WellavioN4catOverrideRule>();

    public virtual ICollection<WellavioN4catProfilesForUser> WellavioN4catProfilesForUsers { get; set; } = new List<WellavioN4catProfilesForUser>();

    public virtual ICollection<WellavioN4catRule> WellavioN4catRules { get; set; } = new List<WellavioN4catRule>();
}
