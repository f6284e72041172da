using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioTechRejectedSite
{
    /// <summary>
    /// Url can be null, so a rejected row may have no address.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// site url
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// adding date
    /// </summary>
    public DateTime? DateAdded { get; set; }

    /// <summary>
    /// admin id
    /// </summary>
    public int? AdminId { get; set; }
}
