/*
 * Pairs an Id with two optional name strings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioRelevanceMode
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? NameHe { get; set; }
}
