/*
 * Describes a named page element, the page and source site it comes from, and its create and
 * update dates; WellavioSiteElementsActions collects the user actions logged against it.
 */
using System;
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSiteElement
{
    /// <summary>
    /// Id is the key that WellavioSiteElementsAction.ElementId refers to.
    /// </summary>
    public int Id { get; set; }

    public string ElementName { get; set; } = null!;

    public string? DisplayName { get; set; }

    public string? ElementPage { get; set; }

    public string? SourceSite { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Starts as an empty list, so actions can be added without a null check.
    /// </summary>
    public virtual ICollection<WellavioSiteElementsAction> WellavioSiteElementsActions { get; set; } = new List<WellavioSiteElementsAction>();
}
