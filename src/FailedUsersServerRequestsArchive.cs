/*
 * Has the same fields, names and types as FailedUsersServerRequest, so values map across field by
 * field without conversion. Every field except Id is nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class FailedUsersServerRequestsArchive
{
    public int Id { get; set; }

    public DateTime? InsertDate { get; set; }

    public int? UserId { get; set; }

    public int? SublinkId { get; set; }

    public string? RequestApi { get; set; }

    public string? RequestData { get; set; }

    public int? Retry { get; set; }

    public string? ErrorMessage { get; set; }

    public string? RequestServerAddress { get; set; }

    public string? ResponseType { get; set; }
}
