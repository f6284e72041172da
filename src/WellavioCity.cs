/*
 * Maps a city code to a required CityName and an optional CityNameEn.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCity
{
    public string CityName { get; set; } = null!;

    public int CityCode { get; set; }

    public string? CityNameEn { get; set; }
}
