/*
 * Entity row holding a required last version string per OS, with admin, timestamp and comments.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioVersion
{
    public int Id { get; set; }

    public string LastVersion { get; set; } = null!;

    public string Os { get; set; } = null!;

    public int? AdminId { get; set; }

    /// <summary>
    /// C# allows a property to have the same name as its type.
    /// </summary>
    public DateTime? DateTime { get; set; }

    public string? Comments { get; set; }
}
