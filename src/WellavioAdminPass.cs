/*
 * Keeps one earlier password value for an admin, with the date it was updated.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminPass
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public string? OldPassword { get; set; }

    public DateTime? DateUpdated { get; set; }
}
