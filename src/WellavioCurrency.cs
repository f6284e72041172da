/*
 * Holds a currency's description, key, current exchange rate and change, unit and last update.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioCurrency
{
    public int CurrencyId { get; set; }

    public string Description { get; set; } = null!;

    public string Key { get; set; } = null!;

    public double? CurrentExchangeRate { get; set; }

    /// <summary>
    /// LastUpdate is a DateOnly, so it carries no time of day.
    /// </summary>
    public DateOnly? LastUpdate { get; set; }

    public double? CurrentChange { get; set; }

    public int? Unit { get; set; }
}
