/*
 * Names a script and collects its N4specialIni entries; ForceProxy is required, and the
 * descriptive fields are optional.
 */
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class N4specialIniName
{
    public int Id { get; set; }

    public string? Description { get; set; }

    public int? AdminId { get; set; }

    public string? LongDescription { get; set; }

    public bool ForceProxy { get; set; }

    /// <summary>
    /// Starts as an empty list, so entries can be added to a new instance without a null check.
    /// </summary>
    public virtual ICollection<N4specialIni> N4specialInis { get; set; } = new List<N4specialIni>();
}
