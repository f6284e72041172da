using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Family
/// </summary>
public partial class WellavioSubLink
{
    /// <summary>
    /// Id is the row key. ParentId names the owning site.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// site url
    /// </summary>
    public string Url { get; set; } = null!;

    /// <summary>
    /// ip range 203.0.113.12 - 203.0.113.21
    /// </summary>
    public string? SiteIp { get; set; }

    /// <summary>
    /// id mathiml asage
    /// </summary>
    public int ParentId { get; set; }

    /// <summary>
    /// Can access site(1-allowed,3-forbidden)
    /// </summary>
    public short? Allowed { get; set; }

    /// <summary>
    /// Was entered manually(1-manually,0-autoadded)
    /// </summary>
    public short? Manual { get; set; }

    /// <summary>
    /// Filtering formats in which the filter is allowed. N-Don’t show images,F-Do not show flashes,V-do not show video
    /// </summary>
    public string? ContentFilteringLevel { get; set; }

    /// <summary>
    /// the one who added manually for site by admin
    /// </summary>
    public string? AdminLogin { get; set; }

    /// <summary>
    /// date of added default site
    /// </summary>
    public DateTime? DateAdded { get; set; }

    /// <summary>
    /// Javascript
    /// </summary>
    public string? Jscript { get; set; }

    /// <summary>
    /// 1)Photo ashama zmin bzman hizok (kemo mef)
    /// 0)Asur bezmin ashama
    /// </summary>
    public bool? ImageFiltering { get; set; }

    /// <summary>
    /// -1)letamez category
    /// 1)La Sanen categoria
    /// </summary>
    public bool? CateroryFiltering { get; set; }

    /// <summary>
    /// 1)Eefcharut moedef baauryim
    /// 0)Asur lalet bizman hizok
    /// </summary>
    public bool? AllowVideo { get; set; }

    /// <summary>
    /// 1)Mutar hatslat mutzav flash
    /// 0)Asur bezmin hizok
    /// </summary>
    public bool? AllowFlash { get; set; }

    /// <summary>
    /// 1)Lifarsem levad beseder hizok
    /// 0)Lelo havchana bemanua
    /// </summary>
    public bool? SearchImages { get; set; }

    /// <summary>
    /// 0)Lelo bdika
    /// 1-100)Bdika legaon 1-muel beyoter 100-bakatan beyoter
    /// </summary>
    public short? PriorityFiltering { get; set; }

    /// <summary>
    /// UrlFiltering is a nullable bool, so it has three states: true, false and not set.
    /// </summary>
    public bool? UrlFiltering { get; set; }

    /// <summary>
    /// Scan for tags
    /// 1)Use general tag list
    /// 2)Add to general tag list
    /// 3)Override general tag list
    /// </summary>
    public int? ScanForTags { get; set; }

    /// <summary>
    /// Add additional tag list for site
    /// </summary>
    public string? TagListForScan { get; set; }

    /// <summary>
    /// Relevance result
    /// </summary>
    public int Relevance { get; set; }

    /// <summary>
    /// Category id by Netspark levels 
    /// </summary>
    public int? NetsparkLevelId { get; set; }

    /// <summary>
    /// Use strict rules for filtering
    /// For example in Telephone filtering the HP site use the same filtering levels as phone
    /// </summary>
    public bool? StrictFiltering { get; set; }

    /// <summary>
    /// Image filter server id. If -1 - this is LD filter server
    /// </summary>
    public int? ExcludeImageFilterServer { get; set; }

    /// <summary>
    /// 1- all
    /// 3- no youtube
    /// 5- partial
    /// </summary>
    public int? AllowVideoOption { get; set; }
}
