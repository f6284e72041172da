/*
 * Names one site type and lists the WellavioForbiddenSite objects linked to it; the list starts
 * empty, not null.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioForbiddenSitesType
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public virtual ICollection<WellavioForbiddenSite> WellavioForbiddenSites { get; set; } = new List<WellavioForbiddenSite>();
}
