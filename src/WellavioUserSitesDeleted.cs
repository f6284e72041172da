/*
 * Entity row recording a user and site pair with its added and deletion dates; all fields except
 * Id are nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserSitesDeleted
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public int? SiteId { get; set; }

    public DateTime? DateAdded { get; set; }

    public DateTime? DeletedOn { get; set; }
}
