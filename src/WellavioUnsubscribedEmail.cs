namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Email unsubscription submissions
/// </summary>
public partial class WellavioUnsubscribedEmail
{
    /// <summary>
    /// Subscriber Email
    /// </summary>
    public string Email { get; set; } = null!;
}
