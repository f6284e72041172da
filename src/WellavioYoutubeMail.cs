/*
 * Links a video id to an email number with an optional date.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioYoutubeMail
{
    public int Id { get; set; }

    public string? VideoId { get; set; }

    public int? EmailId { get; set; }

    public DateTime? Date { get; set; }
}
