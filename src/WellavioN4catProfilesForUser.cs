/*
 * Links one required UserId to one required ProfileId; both linked objects use null! and stay null
 * until assigned.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioN4catProfilesForUser
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int ProfileId { get; set; }

    public virtual WellavioN4catProfile Profile { get; set; } = null!;

    public virtual WellavioUser User { get; set; } = null!;
}
