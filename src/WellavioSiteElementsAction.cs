/*
 * Logs one user action on a site element, with an optional user id, IP address and dates.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSiteElementsAction
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public string UserAction { get; set; } = null!;

    public int ElementId { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public string? IpAddress { get; set; }

    /// <summary>
    /// Required: ElementId must name an existing WellavioSiteElement row.
    /// </summary>
    public virtual WellavioSiteElement Element { get; set; } = null!;
}
