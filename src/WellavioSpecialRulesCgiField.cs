namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSpecialRulesCgiField
{
    /// <summary>
    /// This row pairs a SpecialRuleId with the text of one cgi field.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// special rule id
    /// 
    /// </summary>
    public int? SpecialRuleId { get; set; }

    /// <summary>
    /// cgi field
    /// 
    /// </summary>
    public string? CgiField { get; set; }
}
