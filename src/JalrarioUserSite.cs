/*
 * Holds one site entry for a numbered user: login and name texts, a required Url and its
 * WellavioUser.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class JalrarioUserSite
{
    public int UserId { get; set; }

    public string? Login { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string Url { get; set; } = null!;

    public virtual WellavioUser User { get; set; } = null!;
}
