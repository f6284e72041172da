/*
 * Holds one message for a required UserId, with MailId instead of an Id property: recipient lines,
 * subject, a read status and many optional body, link, warning and header pieces.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioMail
{
    public int UserId { get; set; }

    public string? MsgTo { get; set; }

    public string? MsgCc { get; set; }

    public string? MsgBcc { get; set; }

    public string? MsgSubject { get; set; }

    /// <summary>
    /// This is the same MailId value that WellavioMailSite carries to reach its Mail object.
    /// </summary>
    public int MailId { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so an unset value reads DateTime.MinValue, not null.
    /// </summary>
    public DateTime Date { get; set; }

    public string? MsgContent { get; set; }

    public int? ReadStatus { get; set; }

    public string? MsgBody { get; set; }

    public string? MsgLink { get; set; }

    public string? MsgEnd { get; set; }

    public string? MsgWarning { get; set; }

    public string? MsgAfterWarning { get; set; }

    public string? MsgAfterLink { get; set; }

    public string? MsgAfterWarningLink { get; set; }

    public string? MsgHeader { get; set; }

    public string? MsgLink2 { get; set; }

    public string? MsgAfterLink2 { get; set; }
}
