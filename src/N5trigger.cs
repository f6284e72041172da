/*
 * Keyed by Serial, records a required kind, two optional ids and an optional click time.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class N5trigger
{
    public int Serial { get; set; }

    public string Kind { get; set; } = null!;

    public int? Id { get; set; }

    public int? Id2 { get; set; }

    public DateTime? Clicked { get; set; }
}
