/*
 * Records a visited site for an optional user, keeping its time as text.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioVisitedSite
{
    public int Id { get; set; }

    public string? Site { get; set; }

    public int? UserId { get; set; }

    public string? DateTime { get; set; }
}
