using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// rules
/// </summary>
public partial class WellavioRule
{
    /// <summary>
    /// id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// rule name 
    /// </summary>
    public string Name { get; set; } = null!;

    public string? DisplayName { get; set; }

    /// <summary>
    /// RuleType holds the key of an WellavioRuleType row. When it is null, RuleTypeNavigation has
    /// nothing to load.
    /// </summary>
    public int? RuleType { get; set; }

    public virtual WellavioRuleType? RuleTypeNavigation { get; set; }

    /// <summary>
    /// The user links for this rule. The list starts empty, so it is never null on a new object.
    /// </summary>
    public virtual ICollection<WellavioUserRule> WellavioUserRules { get; set; } = new List<WellavioUserRule>();
}
