/*
 * Records one outbound request that failed, with its payload, target server address, error text,
 * response type and retry count. Every field except Id is nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class FailedUsersServerRequest
{
    public int Id { get; set; }

    public DateTime? InsertDate { get; set; }

    public int? UserId { get; set; }

    public int? SublinkId { get; set; }

    public string? RequestApi { get; set; }

    public string? RequestData { get; set; }

    /// <summary>
    /// A null Retry is distinct from zero, so a count of 0 and no count at all can both occur.
    /// </summary>
    public int? Retry { get; set; }

    public string? ErrorMessage { get; set; }

    public string? RequestServerAddress { get; set; }

    public string? ResponseType { get; set; }
}
