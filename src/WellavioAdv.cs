/*
 * Partial model class holding a settable integer Id in the models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdv
{
    public int Id { get; set; }
}
