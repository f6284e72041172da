/*
 * Holds one report row with Hebrew-named columns plus an optional Login text; one text column and
 * the decimal are required, and the rest may be null.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class Rep65
{
    public byte? שורהמספר { get; set; }

    public string? Login { get; set; }

    public string שםהמסוף { get; set; } = null!;

    /// <summary>
    /// Non-nullable, so it reads zero when unset.
    /// </summary>
    public decimal סכוםחיוב { get; set; }

    public byte? מספרניסיוןחיוב { get; set; }

    public DateOnly? מועדחיוב { get; set; }

    public string? קודשגיאה { get; set; }

    public string? שםהמוצראוהשרות { get; set; }

    public string? שםקטגוריה { get; set; }

    public string? קטגורייתאב { get; set; }

    public int? מספרטלפון { get; set; }

    public string? דואראלקטרוני { get; set; }

    public string? מזההחיוב { get; set; }
}
