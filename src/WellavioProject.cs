/*
 * Describes one project with a name, an optional DisplayOnly flag and a list of linked
 * WellavioChatProject objects that starts empty.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioProject
{
    public int Id { get; set; }

    public string? ProjectName { get; set; }

    public bool? DisplayOnly { get; set; }

    public virtual ICollection<WellavioChatProject> WellavioChatProjects { get; set; } = new List<WellavioChatProject>();
}
