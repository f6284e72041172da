/*
 * One solution text for a troubleshooting entry; TsId is optional, so Ts may be null.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioTsSolution
{
    public int Id { get; set; }

    public int? TsId { get; set; }

    public string Solution { get; set; } = null!;

    public virtual WellavioTroubleshooting? Ts { get; set; }
}
