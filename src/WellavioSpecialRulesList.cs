namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Special filtering rules for sites for which general filtering topics are unsuitable for filtering
/// </summary>
public partial class WellavioSpecialRulesList
{
    /// <summary>
    /// Id is the key that SpecialRuleId values refer to.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Rule name
    /// </summary>
    public string SpecialRuleName { get; set; } = null!;

    /// <summary>
    /// SpecialRuleTypeId can be null, meaning the rule has no type.
    /// </summary>
    public int? SpecialRuleTypeId { get; set; }

    /// <summary>
    /// Certain branch name
    /// </summary>
    public string? SpecialRuleShortName { get; set; }
}
