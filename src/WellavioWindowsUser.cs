/*
 * Links a user number to a machine id and Windows account name, with the last login time.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioWindowsUser
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public string? MachineId { get; set; }

    public string? WindowsUser { get; set; }

    public DateTime? LastLogin { get; set; }
}
