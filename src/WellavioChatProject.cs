/*
 * Links a status to an optional project through ProjectId and the Project navigation.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioChatProject
{
    public int Id { get; set; }

    public int? ProjectId { get; set; }

    public int? Status { get; set; }

    public virtual WellavioProject? Project { get; set; }
}
