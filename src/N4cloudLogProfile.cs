/*
 * Pairs a profile name with one mnemonic; both strings are required.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4cloudLogProfile
{
    public string Profile { get; set; } = null!;

    public string Mnemonic { get; set; } = null!;
}
