/*
 * Records one exchange in a conversation: both message texts are required, while the ids and the
 * time may be null.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioConversation
{
    public int? ConversationId { get; set; }

    public int? SequenceId { get; set; }

    public string FromClient { get; set; } = null!;

    public string ToClient { get; set; } = null!;

    public DateTime? Time { get; set; }

    public int? ClientId { get; set; }

    public int? OperatorId { get; set; }
}
