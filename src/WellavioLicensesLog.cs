/*
 * Logs one license action: optional action and admin ids, an ActionDate, Reason and Description
 * text, the Serial, a user id and the last-login computer string.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioLicensesLog
{
    public int Id { get; set; }

    public int? ActionId { get; set; }

    public int? AdminId { get; set; }

    public DateTime? ActionDate { get; set; }

    public string? Reason { get; set; }

    public string? Serial { get; set; }

    public int? UserId { get; set; }

    public string? Description { get; set; }

    public string? ComputerLastLogin { get; set; }
}
