/*
 * Holds one row pairing a short profile number with an optional company name.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class Rep20220410111609Rp29Ad25
{
    public short UserProfileId { get; set; }

    public string? CompanyName { get; set; }
}
