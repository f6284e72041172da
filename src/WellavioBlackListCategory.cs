/*
 * Names a category with a required CategoryName and optional descriptions; even Id is a nullable
 * int here.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlackListCategory
{
    public int? Id { get; set; }

    public string CategoryName { get; set; } = null!;

    public string? Description { get; set; }

    public string? CategoryNameEn { get; set; }

    public string? DescriptionEn { get; set; }
}
