/*
 * Holds global settings in one record: version fields, VAT, an invoice id, per-item costs each
 * paired with a currency id, and processing and tracking switches.
 */
namespace NewWellavioAdmin.Server.Models;

public partial class WellavioAdmin
{
    public int Id { get; set; }

    /// <summary>
    /// Version parts are stored as text, so any numeric comparison needs parsing first.
    /// </summary>
    public string? VersionMajor { get; set; }

    public string? VersionMinor { get; set; }

    public string? Revision { get; set; }

    public string? ClientVersion { get; set; }

    public double? Vat { get; set; }

    public int? InvoiceId { get; set; }

    /// <summary>
    /// Each cost is a nullable double followed by a nullable int currency field; the pair is
    /// matched only by name, with no navigation to a currency record.
    /// </summary>
    public double? RegistrationCost { get; set; }

    public int? RegistrationCurrency { get; set; }

    public double? InstallationCost { get; set; }

    public int? InstallationCurrency { get; set; }

    public double? ModemMonthlyPayment { get; set; }

    public int? ModemCurrency { get; set; }

    public double? ModemUnlimitMonthlyPayment { get; set; }

    public int? UnlimitCurrency { get; set; }

    public double? Adsl750monthlyPayment { get; set; }

    public int? Adsl750currency { get; set; }

    public double? Adsl1500monthlyPayment { get; set; }

    public int? Adsl1500currency { get; set; }

    public double? MinuteCost { get; set; }

    public int? MinuteCurrency { get; set; }

    public double? SitesAddedCost { get; set; }

    public int? SitesAddedCurrency { get; set; }

    /// <summary>
    /// ProcessBlackList, ProcessReportIsprequests and TrackUser are nullable ints rather than
    /// bools, so null, 0 and other values are each possible.
    /// </summary>
    public int? ProcessBlackList { get; set; }

    public int? ProcessReportIsprequests { get; set; }

    public int? TrackUser { get; set; }

    public int? InstallVersion { get; set; }
}
