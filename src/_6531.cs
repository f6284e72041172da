/*
 * Holds one row with a single required Hebrew-named text column.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class _6531
{
    public string שםלקוח { get; set; } = null!;
}
