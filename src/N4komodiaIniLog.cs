/*
 * Logs one action on a machine's key: key name, value, acting user or admin, action id, time and
 * description, all of them optional.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class N4komodiaIniLog
{
    public int Id { get; set; }

    public int? ActionId { get; set; }

    public string? MachineId { get; set; }

    public string? KeyName { get; set; }

    public string? Value { get; set; }

    public int? UserId { get; set; }

    public int? AdminId { get; set; }

    public DateTime? ActionDate { get; set; }

    public string? Description { get; set; }
}
