/*
 * Row setting a rule's Allow flag per user and access level; with no Id property, EF Core
 * convention infers no key here.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserRule
{
    public int UserId { get; set; }

    public int RuleId { get; set; }

    public bool? Allow { get; set; }

    public int UserAccessLevelId { get; set; }

    public virtual WellavioRule Rule { get; set; } = null!;
}
