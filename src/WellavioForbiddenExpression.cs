/*
 * Holds one listed Word, the adding AdminLogin, an optional DateAdded and a required double Score
 * that starts at 0.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioForbiddenExpression
{
    public int Id { get; set; }

    public string? Word { get; set; }

    public string? AdminLogin { get; set; }

    public DateTime? DateAdded { get; set; }

    public double Score { get; set; }
}
