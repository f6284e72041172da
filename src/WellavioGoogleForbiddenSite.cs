/*
 * Holds one listed URL with optional date, admin, type and user ids; unlike WellavioForbiddenSite
 * it has no type navigation.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGoogleForbiddenSite
{
    public int Id { get; set; }

    public string? Url { get; set; }

    public DateTime? DateAdded { get; set; }

    public int? AdminId { get; set; }

    public int? Type { get; set; }

    public int? UserId { get; set; }
}
