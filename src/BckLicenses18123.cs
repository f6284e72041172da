/*
 * Partial model class holding an integer Id in the CRM models namespace.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class BckLicenses18123
{
    public int Id { get; set; }
}
