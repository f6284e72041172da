namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// sticks mapping(newsletter)
/// </summary>
public partial class WellavioSticksMapping
{
    /// <summary>
    /// old sticks number
    /// </summary>
    public string OldValue { get; set; } = null!;

    /// <summary>
    /// new sticks number
    /// </summary>
    public string NewValue { get; set; } = null!;
}
