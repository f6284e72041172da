/*
 * Describes one key name with its required meaning and value format, optional KeyNameHe and
 * MeaningHe texts, and a nullable IsUnique flag where null differs from false.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4komodiaInikeyword
{
    public int Id { get; set; }

    public string KeyName { get; set; } = null!;

    public string Meaning { get; set; } = null!;

    public string Format { get; set; } = null!;

    public string? KeyNameHe { get; set; }

    public string? MeaningHe { get; set; }

    public bool? IsUnique { get; set; }
}
