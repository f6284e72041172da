/*
 * Partial model class with a settable integer Id in the models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAutoCategory
{
    public int Id { get; set; }
}
