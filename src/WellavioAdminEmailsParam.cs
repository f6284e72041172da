/*
 * Maps a required parameter name to a required value, with an optional description.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdminEmailsParam
{
    public int Id { get; set; }

    public string ParamName { get; set; } = null!;

    public string Value { get; set; } = null!;

    public string? Description { get; set; }
}
