/*
 * Partial model class carrying a settable integer Id in the models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlockedCategory
{
    public int Id { get; set; }
}
