/*
 * A troubleshooting entry with a required description and an optional title; WellavioTsSolutions
 * lists the solutions that point to it.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioTroubleshooting
{
    public int Id { get; set; }

    public string Description { get; set; } = null!;

    public string? Title { get; set; }

    public virtual ICollection<WellavioTsSolution> WellavioTsSolutions { get; set; } = new List<WellavioTsSolution>();
}
