using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGoogleforbiddenwords1
{
    public string? Word { get; set; }

    /// <summary>
    /// Same columns as WellavioGoogleForbiddenWord, with Word declared first.
    /// </summary>
    public int Id { get; set; }

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double Score { get; set; }

    public int? Manipulation { get; set; }

    public string? Dictionaries { get; set; }
}
