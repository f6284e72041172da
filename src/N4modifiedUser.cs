/*
 * Records a user id, which may be null, under its own row Id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4modifiedUser
{
    public int Id { get; set; }

    public int? UserId { get; set; }
}
