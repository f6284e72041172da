/*
 * Holds one required keyword with optional mode, level, language, remark and backup text.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlacklistKeyword
{
    public int Id { get; set; }

    public string Keyword { get; set; } = null!;

    /// <summary>
    /// Mode and Level are nullable ints whose values are not defined in this code.
    /// </summary>
    public int? Mode { get; set; }

    public int? Level { get; set; }

    public string? Backup { get; set; }

    public string? Remark { get; set; }

    public string? Language { get; set; }
}
