using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSearchEng
{
    public int Id { get; set; }

    public string? Url { get; set; }

    /// <summary>
    /// DateAdded is nullable, so rows without a date are possible.
    /// </summary>
    public DateTime? DateAdded { get; set; }

    /// <summary>
    /// who added site, has to be 1 or 2
    /// </summary>
    public int? AdminId { get; set; }
}
