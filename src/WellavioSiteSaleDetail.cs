/*
 * Partial model class carrying a settable integer Id for CRM data.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSiteSaleDetail
{
    public int Id { get; set; }
}
