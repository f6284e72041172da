/*
 * Holds one report row whose columns are named in Hebrew; two text columns are required, while the
 * rest, including a decimal, a DateOnly, a byte counter and an int, may be null.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class Rep20220426104716Rp2Ad36
{
    public byte? שורהמספר { get; set; }

    public string שםלקוח { get; set; } = null!;

    public string שםהמסוף { get; set; } = null!;

    public decimal? סכוםחיוב { get; set; }

    public byte? מספרניסיוןחיוב { get; set; }

    /// <summary>
    /// DateOnly keeps only the calendar day, with no time of day.
    /// </summary>
    public DateOnly? מועדחיוב { get; set; }

    public string? קודשגיאה { get; set; }

    public string? שםהמוצראוהשרות { get; set; }

    public string? שםקטגוריה { get; set; }

    public string? קטגורייתאב { get; set; }

    public int? מספרטלפון { get; set; }

    public string? דואראלקטרוני { get; set; }

    public string? מזההחיוב { get; set; }
}
