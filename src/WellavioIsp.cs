/*
 * Describes one ISP with two name strings and an optional Active value, and keeps two lists, its
 * WellavioIspPack and WellavioUserIsp entries, both starting empty.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioIsp
{
    public int Id { get; set; }

    public string? NameHe { get; set; }

    public string? NameEn { get; set; }

    public int? Active { get; set; }

    public virtual ICollection<WellavioIspPack> WellavioIspPacks { get; set; } = new List<WellavioIspPack>();

    public virtual ICollection<WellavioUserIsp> WellavioUserIsps { get; set; } = new List<WellavioUserIsp>();
}
