/*
 * Stores one chat message with admin and user ids, create, update and connect times, a socket id,
 * a required chat id and group, and optional bot and chat names.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioChatMessage
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public int? UserId { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ConnectDate { get; set; }

    public string? SocketId { get; set; }

    /// <summary>
    /// ChatId and ChatGroup are the only required strings in this class.
    /// </summary>
    public string ChatId { get; set; } = null!;

    public string? Msg { get; set; }

    public string? TelegramBot { get; set; }

    public string? ChatName { get; set; }

    public string ChatGroup { get; set; } = null!;
}
