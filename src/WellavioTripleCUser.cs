namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Information directly from the TripleC system
/// </summary>
public partial class WellavioTripleCUser
{
    /// <summary>
    /// Id is the local key, and AccountId is a separate number.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// AccountId can be null, so a row may lack an external account.
    /// </summary>
    public int? AccountId { get; set; }

    /// <summary>
    /// unique user name
    /// </summary>
    public string? SubscriptionId { get; set; }

    /// <summary>
    /// company name
    /// </summary>
    public string? CompanyName { get; set; }

    /// <summary>
    /// Haudek by osa o lakochat
    /// </summary>
    public string? StartDate { get; set; }

    /// <summary>
    /// StartDate and ShutdownDate are strings, not DateTime, so they must be parsed before any date
    /// comparison.
    /// </summary>
    public string? ShutdownDate { get; set; }

    /// <summary>
    /// Reshut mas
    /// </summary>
    public string? TaxStatus { get; set; }

    /// <summary>
    /// Shem ochez
    /// </summary>
    public string? SalesPerson { get; set; }

    /// <summary>
    /// Email ehad page
    /// </summary>
    public string? PersEmail { get; set; }

    /// <summary>
    /// mispar pelefon ehad page
    /// </summary>
    public string? PersonalPhone { get; set; }

    /// <summary>
    /// Mispar fax ehad page
    /// </summary>
    public string? PersonalFax { get; set; }

    /// <summary>
    /// GEMENI TYPE ID (0-natitech, 1-sticks, 4-ABI)
    /// </summary>
    public int? PlanId { get; set; }

    /// <summary>
    /// MANUI  MATZB HALUKAT SUBSCRIPTION (1-active -  0 - notActive, 2-requestToCancel, 3-isCanceled).
    /// Matching in Native rj.sub_status
    /// </summary>
    public int? SubStatus { get; set; }

    /// <summary>
    /// MATZB HALUKAT SERVICE
    /// </summary>
    public string? SubServStatus { get; set; }

    /// <summary>
    /// DanCollective subscription status
    /// V = Normal
    /// B = Cancelled - no new signups in NOKIA
    /// A = Suspended - last payment failed
    /// U = Upgrade - Plan has been upgraded
    /// M0 = Support Plan – Full Support
    /// M1 = Support Plan – Critical Support
    /// C = Client Request - Client has requested the service to be suspended
    /// FRLVP = Free   Placeholder until Payment details entered
    /// </summary>
    public string? PlanName { get; set; }

    /// <summary>
    /// Native user id
    /// </summary>
    public string? SymanId { get; set; }

    /// <summary>
    /// PackId can be null, meaning no pack is assigned.
    /// </summary>
    public int? PackId { get; set; }
}
