/*
 * Describes one ad: required name, target URL and text, plus optional picture, size, border,
 * priority, news and status values.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAd
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public string? Picture { get; set; }

    public string Url { get; set; } = null!;

    public string Text { get; set; } = null!;

    public int? Width { get; set; }

    public int? Height { get; set; }

    public int? Border { get; set; }

    public int? Priority { get; set; }

    /// <summary>
    /// HasNews and Status are nullable ints rather than bools, so they are compared against
    /// numbers.
    /// </summary>
    public int? HasNews { get; set; }

    public int? Status { get; set; }
}
