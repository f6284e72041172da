/*
 * Links one site to one category; both ids and both navigations are required.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCategory
{
    public int Id { get; set; }

    public int SiteId { get; set; }

    public int CategoryId { get; set; }

    public virtual WellavioSitesCategory Category { get; set; } = null!;

    public virtual WellavioSite Site { get; set; } = null!;
}
