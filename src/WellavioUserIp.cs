/*
 * Entity row recording an IP address for a user with status, admin, documentation and contact
 * fields.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserIp
{
    public int Id { get; set; }

    /// <summary>
    /// No User navigation is declared here, so UserId stays a plain value.
    /// </summary>
    public int UserId { get; set; }

    public string IpAddress { get; set; } = null!;

    public DateTime? InsertDate { get; set; }

    public int? Status { get; set; }

    public int? AdminId { get; set; }

    public string? Documentation { get; set; }

    public string? Name { get; set; }

    public string? Phone { get; set; }

    public string? Email { get; set; }
}
