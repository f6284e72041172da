/*
 * Entity row logging a license amount per user, date and admin; every field except Id is nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserLicense
{
    public int Id { get; set; }

    public int? Userid { get; set; }

    public int? Amount { get; set; }

    public DateTime? ActionDate { get; set; }

    public int? Adminid { get; set; }

    public int? Isnew { get; set; }
}
