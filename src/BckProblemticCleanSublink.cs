/*
 * Partial model class with a settable integer Id for the CRM data.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class BckProblemticCleanSublink
{
    public int Id { get; set; }
}
