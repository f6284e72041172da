/*
 * Stores a Title, Keywords and an optional raw Bitmap byte array for one SiteId.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioIndex
{
    public int Id { get; set; }

    public int SiteId { get; set; }

    public string? Title { get; set; }

    public string? Keywords { get; set; }

    public byte[]? Bitmap { get; set; }
}
