/*
 * Lists one email with an optional MailId, title, type and a short-typed Hide value.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioEmail
{
    public int Id { get; set; }

    public int? MailId { get; set; }

    public string? Title { get; set; }

    public int? Type { get; set; }

    public short? Hide { get; set; }
}
