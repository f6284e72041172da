namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Online shop steps description
/// </summary>
public partial class WellavioSiteSaleStep
{
    /// <summary>
    /// Unique Id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Step Name
    /// </summary>
    public string? StepName { get; set; }

    /// <summary>
    /// Step Description
    /// </summary>
    public string? StepDesc { get; set; }

    /// <summary>
    /// Step number 
    /// </summary>
    public int? StepNum { get; set; }
}
