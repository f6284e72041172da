using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// mm:yy:customers count
/// </summary>
public partial class WellavioToken
{
    /// <summary>
    /// Id is the row key. AdminLogin, Mm and Yy are text and can be null.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The application user who requested the information
    /// </summary>
    public string? AdminLogin { get; set; }

    /// <summary>
    /// Token is stored as plain text and can be null.
    /// </summary>
    public string? Token { get; set; }

    /// <summary>
    /// date year
    /// </summary>
    public string? Mm { get; set; }

    /// <summary>
    /// date month
    /// </summary>
    public string? Yy { get; set; }

    /// <summary>
    /// creation date of the record
    /// </summary>
    public DateTime? TheDate { get; set; }
}
