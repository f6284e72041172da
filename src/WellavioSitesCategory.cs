using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Site Categories list
/// </summary>
public partial class WellavioSitesCategory
{
    /// <summary>
    /// Category ID
    /// </summary>
    public int CateGoryId { get; set; }

    /// <summary>
    /// Category name in hebrew
    /// </summary>
    public string? CategoryNameHe { get; set; }

    /// <summary>
    /// Category name in English
    /// </summary>
    public string? CategoryNameEn { get; set; }

    /// <summary>
    /// Parent category id
    /// </summary>
    public int? ParentId { get; set; }

    /// <summary>
    /// Second level category
    /// </summary>
    public int? SlId1 { get; set; }

    /// <summary>
    /// US Category
    /// </summary>
    public short? Us { get; set; }

    /// <summary>
    /// Europe Category
    /// </summary>
    public short? Eu { get; set; }

    /// <summary>
    /// The categories of the auto-add site links. The list starts empty on a new object.
    /// </summary>
    public virtual ICollection<WellavioAutoAddCatSite> WellavioAutoAddCatSites { get; set; } = new List<WellavioAutoAddCatSite>();

    /// <summary>
    /// The blocked-category rows for this category. The list starts empty.
    /// </summary>
    public virtual ICollection<WellavioBlockedCategory> WellavioBlockedCategories { get; set; } = new List<WellavioBlockedCategory>();

    /// <summary>
    /// The site-to-category links. These mirror WellavioSite.WellavioCategories.
    /// </summary>
    public virtual ICollection<WellavioCategory> WellavioCategories { get; set; } = new List<WellavioCategory>();
}
