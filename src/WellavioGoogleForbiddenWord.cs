/*
 * Holds one listed Word with an admin login and a date, a required double Score, an optional
 * Manipulation integer and a Dictionaries string.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGoogleForbiddenWord
{
    public int Id { get; set; }

    public string? Word { get; set; }

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double Score { get; set; }

    public int? Manipulation { get; set; }

    public string? Dictionaries { get; set; }
}
