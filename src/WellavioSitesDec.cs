/*
 * Pairs a description id with its Hebrew and English texts.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSitesDec
{
    public int Id { get; set; }

    public int DecId { get; set; }

    public string? DecHe { get; set; }

    public string? DecEn { get; set; }
}
