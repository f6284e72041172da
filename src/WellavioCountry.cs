/*
 * Names a country with a required CountryHe and an optional CountryEn.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCountry
{
    public int Id { get; set; }

    public string CountryHe { get; set; } = null!;

    public string? CountryEn { get; set; }
}
