namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Katagoriot etar
/// </summary>
public partial class WellavioSitesKomodiaCat
{
    /// <summary>
    /// Id is the row key. One site can have several rows, one for each category.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// SiteId is required and defaults to 0 on a new object if it is not set.
    /// </summary>
    public int SiteId { get; set; }

    /// <summary>
    /// Category id in komodia
    /// </summary>
    public int KomodiaCatId { get; set; }

    /// <summary>
    /// Category name in komodia
    /// </summary>
    public string? KomodiaCatName { get; set; }
}
