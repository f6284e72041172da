/*
 * Links one GroupeId to one SiteId, both required integers.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGroupsSite
{
    public int Id { get; set; }

    public int GroupeId { get; set; }

    public int SiteId { get; set; }
}
