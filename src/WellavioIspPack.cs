using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioIspPack
{
    public int Id { get; set; }

    public string? Title { get; set; }

    public int? IspType { get; set; }

    public bool? IsDouble { get; set; }

    public string? Volume { get; set; }

    /// <summary>
    /// Navigation for the IspType foreign key. A null IspType leaves the pack without an ISP.
    /// </summary>
    public virtual WellavioIsp? IspTypeNavigation { get; set; }

    /// <summary>
    /// Users on this pack. The same user-ISP rows also appear under WellavioIsp.
    /// </summary>
    public virtual ICollection<WellavioUserIsp> WellavioUserIsps { get; set; } = new List<WellavioUserIsp>();
}
