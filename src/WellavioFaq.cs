/*
 * Holds an integer Id, four optional text fields, an optional Date and an optional integer
 * Validity.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioFaq
{
    public int Id { get; set; }

    public string? QHe { get; set; }

    public string? QEn { get; set; }

    public string? AHe { get; set; }

    public string? AEn { get; set; }

    public DateTime? Date { get; set; }

    public int? Validity { get; set; }
}
