/*
 * Records one entry with optional user, product and admin ids, an NtLogin string, comments, a
 * Status, a date and a BrowseVol integer.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioNetStick
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public int? ProdId { get; set; }

    public string? NtLogin { get; set; }

    public string? Comments { get; set; }

    public int? Status { get; set; }

    public DateTime? TheDate { get; set; }

    public int? BrowseVol { get; set; }

    public int? AdminId { get; set; }
}
