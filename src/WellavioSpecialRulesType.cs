/*
 * Lookup row that gives a special rule type its name.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSpecialRulesType
{
    public int Id { get; set; }

    public string? SpecialRuleType { get; set; }
}
