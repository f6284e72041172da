/*
 * Names a dictionary entry, with an optional creation time.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioDictionary
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public DateTime? CreatedDate { get; set; }
}
