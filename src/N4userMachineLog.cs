/*
 * Stores one timestamped text entry for an optional user id.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class N4userMachineLog
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public DateTime? Time { get; set; }

    public string? Contents { get; set; }
}
