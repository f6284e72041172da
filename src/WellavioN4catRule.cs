/*
 * Stores one category rule scoped by optional user, profile and level ids: an optional Cat, short
 * switches for allowing it, skintone, Flash and video, and integer Turnbw, Startblock, PatchSize
 * and Color values.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioN4catRule
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public int? ProfileId { get; set; }

    public int? LevelId { get; set; }

    public int? Cat { get; set; }

    public short? AllowCat { get; set; }

    public short? UseSkintone { get; set; }

    public int? Turnbw { get; set; }

    public int? Startblock { get; set; }

    public int? PatchSize { get; set; }

    public int? Color { get; set; }

    public short? AllowFlash { get; set; }

    public short? AllowVideo { get; set; }

    /// <summary>
    /// Here Cat and CatNavigation are both nullable, unlike in WellavioN4catOverrideRule, so a rule
    /// may carry no category.
    /// </summary>
    public virtual N4catGroup? CatNavigation { get; set; }

    public virtual WellavioN4catProfile? Profile { get; set; }

    public virtual WellavioUser? User { get; set; }
}
