/*
 * Logs one user and site event with an optional sublink url, date and numeric action code.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class SyncDataUsersServer
{
    public int Id { get; set; }

    public int? Userid { get; set; }

    public int? Siteid { get; set; }

    public string? SublinkUrl { get; set; }

    public DateTime? Date { get; set; }

    public int? Action { get; set; }
}
