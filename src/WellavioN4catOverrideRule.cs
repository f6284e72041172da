/*
 * Maps one required Cat to an OverCat, scoped by optional user, profile and level ids, with
 * CatNavigation, Profile and User objects.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioN4catOverrideRule
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public int? ProfileId { get; set; }

    public int? LevelId { get; set; }

    public int Cat { get; set; }

    public int OverCat { get; set; }

    /// <summary>
    /// Required to match the non-nullable Cat, unlike Profile and User; null! leaves it null until
    /// assigned.
    /// </summary>
    public virtual N4catGroup CatNavigation { get; set; } = null!;

    public virtual WellavioN4catProfile? Profile { get; set; }

    public virtual WellavioUser? User { get; set; }
}
