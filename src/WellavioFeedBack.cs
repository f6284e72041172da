/*
 * Records one feedback entry that links optional admin, user, script and phone-call ids with three
 * optional integers, a date, user comments and a short Status.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioFeedBack
{
    public int Id { get; set; }

    public int? AdminId { get; set; }

    public int? UserId { get; set; }

    public int? Q1 { get; set; }

    public int? Q2 { get; set; }

    public int? Q3 { get; set; }

    public int? ScriptId { get; set; }

    public DateTime? Thedate { get; set; }

    public string? UserComments { get; set; }

    public int? PhoneCalliD { get; set; }

    public short? Status { get; set; }
}
