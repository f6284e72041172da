/*
 * Holds a Name with an Id that is nullable, so code reading it must handle a missing Id.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioNetsparkFilterLevel
{
    public int? Id { get; set; }

    public string? Name { get; set; }
}
