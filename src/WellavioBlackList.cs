/*
 * Partial model class holding an integer Id for the CRM data model.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlackList
{
    public int Id { get; set; }
}
