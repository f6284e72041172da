/*
 * Partial model class holding a settable integer Id for the CRM data model.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSupportCrf
{
    public int Id { get; set; }
}
