/*
 * Keeps a deleted profile link, every field nullable, with a DeletedOn timestamp.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProfilesDeleted
{
    public int? Id { get; set; }

    public int? UserId { get; set; }

    public int? ProfileId { get; set; }

    public DateTime? DeletedOn { get; set; }
}
