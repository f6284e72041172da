/*
 * Carries an integer Id and an optional VolumeName, plus a list of linked WellavioUserEmail
 * objects that starts empty rather than null.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioEmailVolume
{
    public int Id { get; set; }

    public string? VolumeName { get; set; }

    public virtual ICollection<WellavioUserEmail> WellavioUserEmails { get; set; } = new List<WellavioUserEmail>();
}
