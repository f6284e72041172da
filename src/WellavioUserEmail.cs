/*
 * Entity row linking a user to an email address, with optional admin, status, volume and lifecycle
 * dates; User is required while the volume object is optional.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserEmail
{
    public int Id { get; set; }

    public string? Email { get; set; }

    public int Userid { get; set; }

    public int? AdminId { get; set; }

    public int? Status { get; set; }

    public int? EmailVolume { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? ActivatedDate { get; set; }

    public DateTime? LimitionDate { get; set; }

    public DateTime? CancelDate { get; set; }

    public DateTime? UpdatedDate { get; set; }

    /// <summary>
    /// Kept apart from the int EmailVolume; setting one does not update the other within this
    /// class.
    /// </summary>
    public virtual WellavioEmailVolume? EmailVolumeNavigation { get; set; }

    public virtual WellavioUser User { get; set; } = null!;
}
