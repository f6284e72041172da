/*
 * Pairs an integer Id with one optional Email string.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioNrplyEmail
{
    public int Id { get; set; }

    public string? Email { get; set; }
}
