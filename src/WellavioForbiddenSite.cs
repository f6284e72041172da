/*
 * Holds one listed URL whose optional integer Type matches a WellavioForbiddenSitesType, reachable
 * through TypeNavigation.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioForbiddenSite
{
    public int Id { get; set; }

    public string? Url { get; set; }

    public DateTime? DateAdded { get; set; }

    public int? AdminId { get; set; }

    public int? Type { get; set; }

    public virtual WellavioForbiddenSitesType? TypeNavigation { get; set; }
}
