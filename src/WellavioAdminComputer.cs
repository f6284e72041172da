/*
 * Records a computer's optional serial, host name and display name under an integer Id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminComputer
{
    public int Id { get; set; }

    public string? Serial { get; set; }

    public string? HostName { get; set; }

    public string? Name { get; set; }
}
