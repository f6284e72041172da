using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// peers of the telegram account(for notification on the server)
/// </summary>
public partial class WellavioTelegramPeersUser
{
    /// <summary>
    /// UserId and PeerId are required ints and default to 0 if they are not set.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// user id
    /// </summary>
    public int UserId { get; set; }

    /// <summary>
    /// telegram peer id
    /// </summary>
    public int PeerId { get; set; }

    /// <summary>
    /// adding data
    /// </summary>
    public DateTime? DateAdded { get; set; }

    /// <summary>
    /// AddedBy is a string here, while in WellavioTelegramPeer it is an int.
    /// </summary>
    public string? AddedBy { get; set; }
}
