/*
 * Partial model class with an integer Id property for CRM data.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCallBiz
{
    public int Id { get; set; }
}
