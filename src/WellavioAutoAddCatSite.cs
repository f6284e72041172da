/*
 * Ties a user to a category with an optional site, warning, duration and interval in days and a
 * blocked flag, and exposes both linked records as navigations.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAutoAddCatSite
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public string? UserType { get; set; }

    public int? Warning { get; set; }

    public int? CategoryId { get; set; }

    public int? DaysDuration { get; set; }

    public int? DaysInterval { get; set; }

    public bool? Blocked { get; set; }

    public int? Siteid { get; set; }

    public virtual WellavioSitesCategory? Category { get; set; }

    /// <summary>
    /// User and Category are nullable navigations, matching their nullable id fields.
    /// </summary>
    public virtual WellavioUser? User { get; set; }
}
