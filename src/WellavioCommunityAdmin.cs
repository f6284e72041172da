/*
 * Links a user id and email to one required community through CommunityId and the Community
 * navigation.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCommunityAdmin
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int CommunityId { get; set; }

    public string Email { get; set; } = null!;

    public virtual WellavioCommunity Community { get; set; } = null!;
}
