/*
 * Pairs a RecordId string with a RecordFile string.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioRecordFile
{
    public int Id { get; set; }

    public string? RecordId { get; set; }

    public string? RecordFile { get; set; }
}
