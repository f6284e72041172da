/*
 * Links an optional admin id to a chat id and a department.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioChatAdmin
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public string? ChatId { get; set; }

    public string? Dept { get; set; }
}
