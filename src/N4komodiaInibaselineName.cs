/*
 * Gives a baseline id its required Name, plus optional NameHe, OwnedBy and AddedBy strings.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class N4komodiaInibaselineName
{
    public int BaselineNameId { get; set; }

    public string Name { get; set; } = null!;

    public string? OwnedBy { get; set; }

    public string? NameHe { get; set; }

    public string? AddedBy { get; set; }
}
