/*
 * Links a short user-profile id to a required contact string and an optional company name.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class GeminiContact
{
    public short UserProfileId { get; set; }

    public string? CompanyName { get; set; }

    public string Contact { get; set; } = null!;
}
