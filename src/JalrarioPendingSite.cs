using System;

namespace NewWellavioAdmin.Server.Models;

public partial class JalrarioPendingSite
{
    public int Url { get; set; }

    public string? SiteName { get; set; }

    /// <summary>
    /// UserId is text here, unlike the int UserId in JalrarioUserSite.
    /// </summary>
    public string? UserId { get; set; }

    public int Date { get; set; }

    public DateTime? Login { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }
}
