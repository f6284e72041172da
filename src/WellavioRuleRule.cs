namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// parent rules define
/// </summary>
public partial class WellavioRuleRule
{
    /// <summary>
    /// parent rule
    /// </summary>
    public int ParentRule { get; set; }

    /// <summary>
    /// rule
    /// </summary>
    public int RuleId { get; set; }
}
