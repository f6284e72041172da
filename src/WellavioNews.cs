/*
 * Describes one news item: title, attributes and body text, a date and validity, language,
 * ShowInMain and StayOnTop flags, a type, picture URL and size, a full-news URL and an admin
 * message.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioNews
{
    public int Id { get; set; }

    public string? Title { get; set; }

    public string? Attributes { get; set; }

    public string? BodyText { get; set; }

    public int? HasPicture { get; set; }

    public DateTime? Date { get; set; }

    public int? Validity { get; set; }

    public string? Language { get; set; }

    public bool? ShowInMain { get; set; }

    public int? Type { get; set; }

    public string? PictureUrl { get; set; }

    public string? FullNewsUrl { get; set; }

    public int? WidthPict { get; set; }

    public int? HeightPict { get; set; }

    public bool? StayOnTop { get; set; }

    public string? AdminMsg { get; set; }
}
