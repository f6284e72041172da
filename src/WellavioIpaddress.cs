/*
 * Pairs an Ipaddress string with an Isp string and an optional NoLowLevelOpen flag.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioIpaddress
{
    public int Id { get; set; }

    public string? Ipaddress { get; set; }

    public string? Isp { get; set; }

    public bool? NoLowLevelOpen { get; set; }
}
