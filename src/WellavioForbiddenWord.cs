/*
 * Holds one listed Word with optional Adminid and DateAdded values.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioForbiddenWord
{
    public int Id { get; set; }

    public int? Adminid { get; set; }

    public DateTime? DateAdded { get; set; }

    public string? Word { get; set; }
}
