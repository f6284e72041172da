/*
 * Partial model class holding an integer Id property in the models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioServicesCategory
{
    public int Id { get; set; }
}
