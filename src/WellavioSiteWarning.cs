/*
 * Partial model class with an integer Id in the CRM models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSiteWarning
{
    public int Id { get; set; }
}
