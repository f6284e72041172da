/*
 * Entity row for a URL a user saved, with icon number and type; Url and User are non-nullable but
 * start as null through null!.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserFavorite
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public string Url { get; set; } = null!;

    public int IconNumber { get; set; }

    public int Type { get; set; }

    public virtual WellavioUser User { get; set; } = null!;
}
