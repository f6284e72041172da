namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// stick id for newsletter
/// </summary>
public partial class WellavioSticksProd
{
    /// <summary>
    /// Only Id is required here. ProdId and Active can be null.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// prod id
    /// </summary>
    public int? ProdId { get; set; }

    /// <summary>
    /// prod name
    /// </summary>
    public string? ProdName { get; set; }

    /// <summary>
    /// is active
    /// </summary>
    public int? Active { get; set; }
}
