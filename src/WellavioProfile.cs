/*
 * Links a required UserId to a ProfileId, with a User object set to null! until assigned.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProfile
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public int ProfileId { get; set; }

    public virtual WellavioUser User { get; set; } = null!;
}
