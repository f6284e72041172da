namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// server active in every country
/// </summary>
public partial class WellavioServer
{
    public int Id { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// Host Name
    /// </summary>
    public string? NameHe { get; set; }

    /// <summary>
    /// The server URL is free text and can be null.
    /// </summary>
    public string? Url { get; set; }
}
