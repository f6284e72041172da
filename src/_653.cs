/*
 * Holds one row with a single optional Login string.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class _653
{
    public string? Login { get; set; }
}
