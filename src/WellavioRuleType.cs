/*
 * Names a kind of rule; WellavioRules lists the WellavioRule rows whose RuleType equals this Id.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioRuleType
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public virtual ICollection<WellavioRule> WellavioRules { get; set; } = new List<WellavioRule>();
}
