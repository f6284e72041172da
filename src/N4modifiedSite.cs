/*
 * Records a site id, which may be null, under its own row Id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4modifiedSite
{
    public int Id { get; set; }

    public int? SiteId { get; set; }
}
