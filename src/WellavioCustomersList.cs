/*
 * Partial model class holding a settable integer Id for CRM data.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCustomersList
{
    public int Id { get; set; }
}
