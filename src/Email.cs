/*
 * Holds one mailing entry; every field except the integer Id may be null.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class Email
{
    public int Id { get; set; }

    public string? Email1 { get; set; }

    public string? Name { get; set; }

    public int? Status { get; set; }

    public string? Listname { get; set; }
}
