/*
 * Stores one message text together with three further optional strings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioMessage
{
    public int Id { get; set; }

    public string? Message { get; set; }

    public string? He { get; set; }

    public string? En { get; set; }

    public string? Fr { get; set; }
}
