using System;
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Sites
/// </summary>
public partial class WellavioSite
{
    /// <summary>
    /// Id is nullable here while SiteId is a required int. Code that needs a row key must not
    /// assume Id has a value.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// site original url
    /// </summary>
    public string Url { get; set; } = null!;

    /// <summary>
    /// DisplayUrl can be null, so Url remains the value the site is stored under.
    /// </summary>
    public string? DisplayUrl { get; set; }

    /// <summary>
    /// ip range 203.0.113.12 - 203.0.113.21
    /// </summary>
    public string? SiteIp { get; set; }

    /// <summary>
    /// SiteId is non-nullable and defaults to 0 on a new object. It must be set before the row is
    /// saved or used as a link.
    /// </summary>
    public int SiteId { get; set; }

    /// <summary>
    /// CategoryId can be null, meaning the site has no primary category.
    /// </summary>
    public int? CategoryId { get; set; }

    /// <summary>
    /// subcategory id
    /// </summary>
    public int? SubCategoryId { get; set; }

    /// <summary>
    /// gizun sayt
    /// </summary>
    public string? DescriptionHe { get; set; }

    /// <summary>
    /// Sitename on hebrew
    /// </summary>
    public string? SiteNameHe { get; set; }

    /// <summary>
    /// sayt image
    /// </summary>
    public byte[]? Bitmap { get; set; }

    /// <summary>
    /// The English name and description can be null, separately from the Hebrew fields.
    /// </summary>
    public string? SiteNameEn { get; set; }

    public string? DescriptionEn { get; set; }

    /// <summary>
    /// Comon website
    /// </summary>
    public int? IsCommon { get; set; }

    /// <summary>
    /// Site language is Hebrew
    /// </summary>
    public int? HebrewSite { get; set; }

    /// <summary>
    /// English
    /// </summary>
    public int? EnglishSite { get; set; }

    /// <summary>
    /// France
    /// </summary>
    public int? FrenchSite { get; set; }

    /// <summary>
    /// IsLink is a required bool, so a new site starts as false unless it is set.
    /// </summary>
    public bool IsLink { get; set; }

    /// <summary>
    /// The site to which the site belongs. For use in security.
    /// </summary>
    public int? Parent { get; set; }

    /// <summary>
    /// Site definition method
    /// (1 based on the URL,
    /// 2 based on the hi-def,
    /// 3 based on the IP)
    /// </summary>
    public int ByUrl { get; set; }

    /// <summary>
    /// Last scan time of the site
    /// </summary>
    public DateTime? LastScan { get; set; }

    /// <summary>
    /// GroupId can be null, meaning the site belongs to no group.
    /// </summary>
    public int? GroupId { get; set; }

    /// <summary>
    /// Can the site be visited
    /// -1-completely blocked
    /// -2-completely open
    /// -3-allowed
    /// -4-forbidden
    /// -6-Auto Add Parent 
    /// </summary>
    public short? Allowed { get; set; }

    /// <summary>
    /// Added manually
    /// 1 - default
    /// 2 - added manually
    /// </summary>
    public bool? BlackList { get; set; }

    /// <summary>
    /// insertion date
    /// </summary>
    public DateTime? Inserted { get; set; }

    /// <summary>
    /// Second Category that gives the DataAccess.seCategories(categoryId) table  if 0 then null
    /// </summary>
    public int? SlId1 { get; set; }

    /// <summary>
    /// Addition category method
    /// 1) Original komodia category
    /// 2) Sites Table
    /// </summary>
    public int? AddedType { get; set; }

    /// <summary>
    /// Content Filtering Level(here we define for which filtering levels use this site)
    /// </summary>
    public string? ContentFilteringLevel { get; set; }

    /// <summary>
    /// Site activity log
    /// </summary>
    public string? History { get; set; }

    /// <summary>
    /// Is suspected site 
    /// </summary>
    public int Warning { get; set; }

    /// <summary>
    /// add block connection code
    /// </summary>
    public string? Jscript { get; set; }

    /// <summary>
    /// Comments about the site
    /// </summary>
    public string? Comments { get; set; }

    /// <summary>
    /// Autoadded from common link
    /// 0-due to be added manually
    /// 1-automatically added
    /// 3-a & b & c added from default rules
    /// </summary>
    public int AutoSites { get; set; }

    /// <summary>
    /// Site level
    /// which sites are included in what type of filtering
    /// 0-full(default)
    /// 1-moderate(other themes) 
    /// 2-restricted(common link)
    /// </summary>
    public int? SiteLevel { get; set; }

    /// <summary>
    /// site is us only
    /// </summary>
    public int? Us { get; set; }

    public string? SearchComand { get; set; }

    /// <summary>
    /// Word or phrase that sites to be blocked
    /// But is not wanted to get into the site descriptor
    /// </summary>
    public string? SiteName1 { get; set; }

    /// <summary>
    /// Word or phrase that sites to be blocked
    /// But is not wanted to get into the site descriptor
    /// </summary>
    public string? SiteName2 { get; set; }

    /// <summary>
    /// Word or phrase that sites to be blocked
    /// But is not wanted to get into the site descriptor
    /// </summary>
    public string? SiteName3 { get; set; }

    /// <summary>
    /// Image Filtering is enabled should be linked with special filtering level
    /// </summary>
    public bool? ImageFiltering { get; set; }

    /// <summary>
    /// Category Filtering is enabled
    /// </summary>
    public bool? CateroryFiltering { get; set; }

    /// <summary>
    /// Allow Video
    /// </summary>
    public bool? AllowVideo { get; set; }

    /// <summary>
    /// Allow flash
    /// </summary>
    public bool? AllowFlash { get; set; }

    /// <summary>
    /// Filtering Images in searching
    /// </summary>
    public bool? SearchImages { get; set; }

    /// <summary>
    /// Priority filtering
    /// </summary>
    public short? PriorityFiltering { get; set; }

    /// <summary>
    /// Url Filtering is enabled
    /// </summary>
    public bool? UrlFiltering { get; set; }

    /// <summary>
    /// Added Auto comment
    /// </summary>
    public string? AutoComment { get; set; }

    /// <summary>
    /// Archive version limit: Max count of rows that allowed to save per site
    /// </summary>
    public int? VersionLimit { get; set; }

    /// <summary>
    /// Site's virustotal result
    /// </summary>
    public string? ScannedBy { get; set; }

    /// <summary>
    /// 0-Both, 1-Stick only
    /// </summary>
    public int? StickOnly { get; set; }

    /// <summary>
    /// Image filter server id. If -1 - this is LD filter server
    /// </summary>
    public int? ExcludeImageFilterServer { get; set; }

    /// <summary>
    /// ApiSite is an optional integer flag with no fixed range in the model.
    /// </summary>
    public int? ApiSite { get; set; }

    /// <summary>
    /// ContainsSpecial is a nullable bool, so it has three states: true, false and not set.
    /// </summary>
    public bool? ContainsSpecial { get; set; }

    /// <summary>
    /// The category links for this site. The list starts empty, so it is never null on a new
    /// object.
    /// </summary>
    public virtual ICollection<WellavioCategory> WellavioCategories { get; set; } = new List<WellavioCategory>();

    /// <summary>
    /// The user links for this site. The list starts empty on a new object.
    /// </summary>
    public virtual ICollection<WellavioUserSite> WellavioUserSites { get; set; } = new List<WellavioUserSite>();
}
