using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Log for Update Tool program
/// </summary>
public partial class WellavioUpdateToolLog
{
    /// <summary>
    /// Unique id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Native User Id
    /// </summary>
    public int? UserId { get; set; }

    /// <summary>
    /// Native Serial
    /// </summary>
    public string? Serial { get; set; }

    /// <summary>
    /// Machine Id
    /// </summary>
    public string? MachineId { get; set; }

    /// <summary>
    /// Native version
    /// </summary>
    public string? WellavioVersion { get; set; }

    /// <summary>
    /// Action key
    /// </summary>
    public int? ActionId { get; set; }

    /// <summary>
    /// Action date time
    /// </summary>
    public DateTime? DateTime { get; set; }
}
