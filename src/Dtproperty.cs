/*
 * Partial model class carrying an integer Id property in the CRM models.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class Dtproperty
{
    public int Id { get; set; }
}
