/*
 * Maps a mnemonic to its text, kind and severity; all four strings are required.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4cloudLogMnemonicsCatalog
{
    public string Mnemonic { get; set; } = null!;

    public string Text { get; set; } = null!;

    public string Kind { get; set; } = null!;

    public string Severity { get; set; } = null!;
}
