namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// How will be notifications
/// </summary>
public partial class WellavioTelegramPeerType
{
    /// <summary>
    /// Id is the value stored in WellavioTelegramPeer.Type.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// (Telegram, phone, Group)
    /// </summary>
    public string Name { get; set; } = null!;
}
