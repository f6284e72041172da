using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Telegram peers
/// </summary>
public partial class WellavioTelegramPeer
{
    /// <summary>
    /// Id is the row key. WellavioTelegramPeersUser.PeerId is an int that refers to it.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Telegram Peer Id. In case of phone number milestone we put a phone number here, in case of a peer we put a phone number, in the case of a group we put the name of the group in English
    /// </summary>
    public string? PeerId { get; set; }

    /// <summary>
    /// Peer description
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Phone in case of peer, but we don't record it for actions
    /// </summary>
    public string? Phone { get; set; }

    /// <summary>
    /// Target Type
    /// (1-phone, 2-group, 3-channel, 4-peer)
    /// </summary>
    public int? Type { get; set; }

    /// <summary>
    /// Registration date
    /// </summary>
    public DateTime? RegistrationDate { get; set; }

    /// <summary>
    /// If target Type is phone number then this is the user id of the client. We auto put this id when puting peer in a queue
    /// </summary>
    public int? WellavioUserId { get; set; }

    /// <summary>
    /// AddedBy
    /// </summary>
    public int? AddedBy { get; set; }
}
