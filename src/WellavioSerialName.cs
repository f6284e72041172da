/*
 * Partial model class with a settable integer Id for the CRM data model.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSerialName
{
    public int Id { get; set; }
}
