/*
 * Describes one email template with required content and MailId, optional title and subject, and
 * filter fields for active state, user type, language, department and auto mode.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminEmail
{
    public int Id { get; set; }

    /// <summary>
    /// MailId is required here but nullable on WellavioEmail.
    /// </summary>
    public int MailId { get; set; }

    public string? Title { get; set; }

    public string? Subject { get; set; }

    public string Content { get; set; } = null!;

    public bool? Active { get; set; }

    public int? UserType { get; set; }

    public string? Language { get; set; }

    /// <summary>
    /// IsAuto is a nullable byte, not a bool, so any value from 0 to 255 fits.
    /// </summary>
    public byte? IsAuto { get; set; }

    public string? Department { get; set; }
}
