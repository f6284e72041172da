/*
 * Partial model class with an integer Id for the CRM data model.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdditionalUserEmail
{
    public int Id { get; set; }
}
