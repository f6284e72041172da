/*
 * Partial model class carrying an integer Id in the models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioResponse
{
    public int Id { get; set; }
}
