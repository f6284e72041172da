/*
 * Entity row tracking a verification call: code, phone numbers, message language, call status and
 * action, plus the code a user sent back, attempts and retries. Every field except CallId is
 * nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioVerifyCall
{
    public int? UserId { get; set; }

    public string? Code { get; set; }

    public DateTime? CallDate { get; set; }

    public string? ToPhoneNumber { get; set; }

    public string? FromPhoneNumber { get; set; }

    public string? LangMsg { get; set; }

    public DateTime? CreatedDate { get; set; }

    /// <summary>
    /// CallId is neither Id nor WellavioVerifyCallId, so EF convention won't pick it as the key.
    /// </summary>
    public int CallId { get; set; }

    public string? Uuid { get; set; }

    public string? CallStatus { get; set; }

    public string? CallAction { get; set; }

    /// <summary>
    /// Stored apart from Code; nothing in this class compares the two.
    /// </summary>
    public string? UserSendingCode { get; set; }

    public int? UserSendingAttempts { get; set; }

    public DateTime? UserSendingDate { get; set; }

    public DateTime? UpdatedDate { get; set; }

    public int? RetryCallTimes { get; set; }
}
