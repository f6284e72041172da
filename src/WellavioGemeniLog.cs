/*
 * Logs one action: the AdminLogin, the GemeniFunction and AdminFunction strings, the
 * GemeniResponse text, an ActionDate, a user id and a URL string.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioGemeniLog
{
    public int Id { get; set; }

    public string? AdminLogin { get; set; }

    public string? GemeniFunction { get; set; }

    public string? AdminFunction { get; set; }

    public string? GemeniResponse { get; set; }

    public DateTime? ActionDate { get; set; }

    public int? Userid { get; set; }

    public string? StrUrl { get; set; }
}
