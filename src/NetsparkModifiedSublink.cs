/*
 * Records one changed sublink with optional sublink and site numbers, url, date and warning
 * values.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class NetsparkModifiedSublink
{
    public int Id { get; set; }

    public int? SublinkId { get; set; }

    public int? SiteId { get; set; }

    public string? Url { get; set; }

    /// <summary>
    /// Non-nullable like NetsparkUpdatingMode, so it reads zero when unset.
    /// </summary>
    public int Status { get; set; }

    public DateTime? Date { get; set; }

    public string? NetsparkId { get; set; }

    public int NetsparkUpdatingMode { get; set; }

    public int? Warning { get; set; }

    public int? RelevanceStatus { get; set; }
}
