/*
 * Records one service request with payload, retry count, error and response type; it has the
 * failed-request fields except the sublink and server address.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioChannelServiceUpdate
{
    public int Id { get; set; }

    public DateTime? InsertDate { get; set; }

    public int? UserId { get; set; }

    public string? RequestApi { get; set; }

    public string? RequestData { get; set; }

    public int? Retry { get; set; }

    public string? ErrorMessage { get; set; }

    public string? ResponseType { get; set; }
}
