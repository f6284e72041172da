/*
 * Links a customer id to one required user through Userid.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCustomer
{
    public int Custid { get; set; }

    public int Userid { get; set; }

    public virtual WellavioUser User { get; set; } = null!;
}
