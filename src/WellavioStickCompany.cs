/*
 * Names a stick company with an optional OderId; WellavioUserSticks collects the user sticks
 * linked to it.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioStickCompany
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public int? OderId { get; set; }

    public virtual ICollection<WellavioUserStick> WellavioUserSticks { get; set; } = new List<WellavioUserStick>();
}
