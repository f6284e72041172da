/*
 * Stores one word with the admin login, date added and optional score; Word is the only required
 * text.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioWords2022
{
    public int Id { get; set; }

    public string Word { get; set; } = null!;

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double? Score { get; set; }
}
