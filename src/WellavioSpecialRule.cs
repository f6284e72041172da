/*
 * Records one special rule set on a site: the rule and type ids, the value, the CGI field id, and
 * who added it and when.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSpecialRule
{
    public int Id { get; set; }

    public int? SiteId { get; set; }

    public int? SpecialRuleId { get; set; }

    /// <summary>
    /// field id in cgi file
    /// </summary>
    public string? CgiFieldId { get; set; }

    public int? SpecialRuleTypeId { get; set; }

    public string? SpecialRuleValue { get; set; }

    public DateTime? DateAdded { get; set; }

    public string? AdminLogin { get; set; }
}
