/*
 * Stores one source entry: its SourceName, a display-name string, and optional create and update
 * timestamps.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioFilterLogSource
{
    public int Id { get; set; }

    public string? SourceName { get; set; }

    public string? SourceDisplayNameHe { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }
}
