/*
 * Partial model class carrying an integer Id property for CRM data.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdvsUserAction
{
    public int Id { get; set; }
}
