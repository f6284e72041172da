namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserType
{
    /// <summary>
    /// Neither Id nor WellavioUserTypeId, so EF convention won't pick this as key.
    /// </summary>
    public int UserTypeId { get; set; }

    public string? Description { get; set; }
}
