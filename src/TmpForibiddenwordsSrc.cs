/*
 * Stores one scored word with the admin login and date it was added; Word and Score are required.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class TmpForibiddenwordsSrc
{
    public int Id { get; set; }

    public string Word { get; set; } = null!;

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double Score { get; set; }
}
