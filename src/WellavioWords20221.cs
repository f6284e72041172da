using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioWords20221
{
    /// <summary>
    /// Same columns as WellavioWords2022, so rows copy between them unchanged.
    /// </summary>
    public int Id { get; set; }

    public string Word { get; set; } = null!;

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double? Score { get; set; }
}
