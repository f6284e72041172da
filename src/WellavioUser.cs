/*
 * Represents one user record as an entity with no behavior: a long run of scalar properties,
 * followed by eleven collection navigations to dependent entities. Almost every scalar is
 * nullable, so an unset value reads back as null. Only UserId, Mode, RegistrationDate and IsAdmin
 * are non-nullable value types, and they fall back to their type defaults. The class performs no
 * validation, formatting or cross-field checks. Any rule that links two properties, such as a date
 * and its matching flag, has to be kept by the code that sets them.
 */
using System;
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public class WellavioUser
{
    /// <summary>
    /// Key of the entity, set in CrmDbContext.OnModelCreating; the linked collections below refer
    /// to it.
    /// </summary>
    public int UserId { get; set; }

    /// <summary>
    /// Nullable string with no length or uniqueness rule in this class; any such limit lives
    /// outside it.
    /// </summary>
    public string? Login { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    /// <summary>
    /// A raw int? rather than an enum, so the class accepts any integer and null means the value
    /// was never set. Readers must handle unknown numbers themselves.
    /// </summary>
    public int? Status { get; set; }

    public string? Contact { get; set; }

    public string? HomePhone { get; set; }

    public string? WorkPhone { get; set; }

    public string? Fax { get; set; }

    public string? Address { get; set; }

    public string? Address2 { get; set; }

    public string? City { get; set; }

    public string? ZipCode { get; set; }

    public string? Country { get; set; }

    /// <summary>
    /// One of several independent email fields (Email2 to Email4, FwdEmail, PersonalEmails),
    /// separate from the WellavioUserEmails collection. Nothing here shifts or syncs values between
    /// them, so clearing or changing one leaves the others as they were.
    /// </summary>
    public string? Email { get; set; }

    public string? FwdEmail { get; set; }

    public string? MobilePhone { get; set; }

    /// <summary>
    /// Unlike AccessLevelId below, this id is a string, so comparing it with integer ids needs an
    /// explicit conversion.
    /// </summary>
    public string? UserTypeId { get; set; }

    public int? AccessLevelId { get; set; }

    public string? Password { get; set; }

    public string? EmailPwd { get; set; }

    public int? ConnectionMode { get; set; }

    /// <summary>
    /// Non-nullable, unlike ConnectionMode above. A new instance holds 0, and that 0 is saved
    /// unless the caller sets a value, so 0 cannot be told apart from a value that was never
    /// chosen.
    /// </summary>
    public int Mode { get; set; }

    public string? Serial { get; set; }

    public int? NmbOfLicenses { get; set; }

    public string? WellavioSerial { get; set; }

    public string? WellavioVersion { get; set; }

    public short? ActiveList { get; set; }

    public string? BlackListCategories { get; set; }

    public string? BlockedHours { get; set; }

    public string? Os { get; set; }

    public string? DefaultWebPage { get; set; }

    public int? ContentFilteringLevel { get; set; }

    public string? VideoFiltering { get; set; }

    public int? PaymentMode { get; set; }

    /// <summary>
    /// Non-nullable DateTime: if never assigned, it stays DateTime.MinValue and is saved that way.
    /// The other registration dates further down are nullable and stay null instead.
    /// </summary>
    public DateTime RegistrationDate { get; set; }

    /// <summary>
    /// Plain bool, so a user is non-admin (false) unless set; there is no null state as there is
    /// with CommonSites or IsNewCrm.
    /// </summary>
    public bool IsAdmin { get; set; }

    public int? AdministredBy { get; set; }

    public int? SendAddedSiteTo { get; set; }

    public int? Ispuser { get; set; }

    public int? AssociatedIsp { get; set; }

    public DateTime? LastUpdated { get; set; }

    public int? MasterProfile { get; set; }

    public string? LastKnownIpaddress { get; set; }

    public int? AddTemporarySite { get; set; }

    public int? GroupId { get; set; }

    public int? SlUserId { get; set; }

    public int? SlIsp { get; set; }

    /// <summary>
    /// Three-state flag: null, false and true are distinct, so a test such as CommonSites == true
    /// treats null the same as false.
    /// </summary>
    public bool? CommonSites { get; set; }

    public string? Comments { get; set; }

    public string? Message { get; set; }

    public short? Us { get; set; }

    public short? Eu { get; set; }

    public string? PaymentDetails { get; set; }

    public string? IdentityNum { get; set; }

    public DateTime? BlackListExpiresOn { get; set; }

    public DateTime? AllowAllExpiresOn { get; set; }

    public string? CompanyUserId { get; set; }

    public string? ForumLogin { get; set; }

    public int? SentRulls { get; set; }

    public int? DillerPayed { get; set; }

    public double? FirstPayment { get; set; }

    public int? ReceiveMailMessage { get; set; }

    public int? RegistererId { get; set; }

    public int? RegistererBezeqId { get; set; }

    public int? RegistererIspid { get; set; }

    /// <summary>
    /// Profession1 to Profession5 form five numbered slots, each with a RavAprovesProfessionN and a
    /// VaadaAprovesProfessionN field. They are declared out of numeric order and not held in an
    /// array, so code that handles every slot must name each property. They are also separate from
    /// the unnumbered Profession property further down.
    /// </summary>
    public string? Profession1 { get; set; }

    public int? RavAprovesProfession1 { get; set; }

    public DateTime? RegistrationDateBezeq { get; set; }

    public DateTime? RegistrationDateIsp { get; set; }

    public int? AdminOpenedUserId { get; set; }

    public int? RavGurAproved { get; set; }

    public string? BezeqNum { get; set; }

    public string? Profession2 { get; set; }

    public string? Profession3 { get; set; }

    public int? RavAprovesProfession2 { get; set; }

    public int? RavAprovesProfession3 { get; set; }

    public int? VaadaAprovesProfession1 { get; set; }

    public int? VaadaAprovesProfession2 { get; set; }

    public int? VaadaAprovesProfession3 { get; set; }

    public int? VaadaAprovesProfession4 { get; set; }

    public int? VaadaAprovesProfession5 { get; set; }

    public int? RavAprovesProfession4 { get; set; }

    public int? RavAprovesProfession5 { get; set; }

    public string? Profession4 { get; set; }

    public string? Profession5 { get; set; }

    public string? GurComments { get; set; }

    /// <summary>
    /// Has no numeric suffix, while RegisteredInVaadaProfession2 to RegisteredInVaadaProfession5
    /// follow below with suffixes.
    /// </summary>
    public int? RegisteredInVaada { get; set; }

    public string? History { get; set; }

    public int? RegisteredInVaadaProfession2 { get; set; }

    public int? RegisteredInVaadaProfession3 { get; set; }

    public int? RegisteredInVaadaProfession4 { get; set; }

    public int? RegisteredInVaadaProfession5 { get; set; }

    public int? RegisteredAsakim { get; set; }

    public string? AdMuncherRegcode { get; set; }

    public string? AdMuncherRegname { get; set; }

    public int? DillerBezeqPayed { get; set; }

    public int? DillerIspPayed { get; set; }

    public int? PeriodicPayment { get; set; }

    public DateTime? PeriodicPaymentExpiresOn { get; set; }

    public DateTime? UpdatePaymentDate { get; set; }

    public DateTime? UserInactiveDate { get; set; }

    public string? OldComments { get; set; }

    public string? Email2 { get; set; }

    public string? Email3 { get; set; }

    public string? Email4 { get; set; }

    public short? WatchDogAction { get; set; }

    public string? HomeNum { get; set; }

    public int? UserCanUpdate { get; set; }

    public int? CreditCardId { get; set; }

    public string? Validity { get; set; }

    public string? HolderName { get; set; }

    public string? CardNumber { get; set; }

    public string? IdentityNumber { get; set; }

    public string? BankAcountNum { get; set; }

    public string? BankBranchNum { get; set; }

    public int? BankId { get; set; }

    public string? BankAcounType { get; set; }

    public string? CheckNum { get; set; }

    public string? PassportNum { get; set; }

    public DateTime? IspexpiresOn { get; set; }

    public string? Referrer { get; set; }

    public DateTime? SitesExpiresOn { get; set; }

    public int? SentLedisk { get; set; }

    public int? AutoSites { get; set; }

    public string? ExphoneLogin { get; set; }

    public string? Profession { get; set; }

    public int? GviaProblem { get; set; }

    public DateTime? CancelIspDate { get; set; }

    public int? NoAddSites { get; set; }

    public string? AddSitesCode { get; set; }

    public int? OtherIsp { get; set; }

    public DateTime? ChangePaymentDate { get; set; }

    public DateTime? AditionalSitesDate { get; set; }

    public int? GuaranteePayment { get; set; }

    public DateTime? GuaranteeExpiresOn { get; set; }

    public int? PaymentCorrect { get; set; }

    public DateTime? AdditionalSitesOn { get; set; }

    public int? AdditionalSitesNum { get; set; }

    public string? CancelIspAdmin { get; set; }

    public DateTime? LastLogIn { get; set; }

    public string? State { get; set; }

    public DateTime? BirthDate { get; set; }

    public string? Company { get; set; }

    public string? SecQuestion1 { get; set; }

    public string? SecQuestion2 { get; set; }

    public string? SecQuestion3 { get; set; }

    public string? HomePhone2 { get; set; }

    public string? MobilePhone2 { get; set; }

    public DateTime? CancelAsakimDate { get; set; }

    public int? UserAutoInactive { get; set; }

    /// <summary>
    /// Both prices are double? values with no currency of their own; MonthlyCurrency further down
    /// is a separate int? field.
    /// </summary>
    public double? LicensePriceMonth { get; set; }

    public double? LicensePrice { get; set; }

    public int? DisableUninstall { get; set; }

    public string? BillingComments { get; set; }

    public int? AccountingHandled { get; set; }

    public int? ThreeNumCc { get; set; }

    public int? NumOkmail { get; set; }

    public string? Om { get; set; }

    public string? Hp { get; set; }

    public string? DepartReason { get; set; }

    public string? AsakimAccountNum { get; set; }

    public int? MonthlyCurrency { get; set; }

    public string? Ccnumber { get; set; }

    public string? ExphoneLogin2 { get; set; }

    public string? ExphoneLogin3 { get; set; }

    public int? SentNotifMail { get; set; }

    public string? Ntlogin { get; set; }

    public int? OpenAllBeats { get; set; }

    public int? OpenAllBeatsCount { get; set; }

    public string? Language { get; set; }

    /// <summary>
    /// One of four separate category-list strings (N4catListOld, PrevN4catList, UserN4catList,
    /// N4catList). The class never copies between them, so keeping an earlier value means assigning
    /// it explicitly before overwriting N4catList.
    /// </summary>
    public string? N4catListOld { get; set; }

    public int? GviaProbCount { get; set; }

    public int? NtconnMode { get; set; }

    public int? NtregistererId { get; set; }

    public DateTime? NtregistrationDate { get; set; }

    public int? DillerNtpayed { get; set; }

    public int? N4skinPblock { get; set; }

    public int? N4skinPbw { get; set; }

    public int? N4skinRgb { get; set; }

    public int? N4skinRadius { get; set; }

    public int? SimOnly { get; set; }

    public DateTime? CancelNtdate { get; set; }

    public int? N4updateFreq { get; set; }

    /// <summary>
    /// ProfilesHistory and ProfilesHistoryOld are independent strings; nothing here appends to or
    /// archives them, so any history kept in them is written by callers.
    /// </summary>
    public string? ProfilesHistory { get; set; }

    public short? BillStatus { get; set; }

    public int? N4levelId { get; set; }

    public string? CanceledNtLogin { get; set; }

    public int? UserInactiveAdminid { get; set; }

    public int? PathAfterShimur { get; set; }

    public int? Ntpayment { get; set; }

    public int? BlockDeleteSerial { get; set; }

    public int? DeleteSerialCounter { get; set; }

    public int? ExphonePack { get; set; }

    public string? PrevN4catList { get; set; }

    public string? UserN4catList { get; set; }

    public DateTime? N4pathExpiresOn { get; set; }

    public int? N4prevPath { get; set; }

    public int? KomodiaInibaselineDefault { get; set; }

    public DateTime? SendGviaMailDate { get; set; }

    public short? SentGviaMail { get; set; }

    public int? ShimurAdminId { get; set; }

    public int? ShimurCorrect { get; set; }

    public DateTime? ShimurDate { get; set; }

    public string? SimId { get; set; }

    public short? LimitedAccount { get; set; }

    public string? ManagerPassword { get; set; }

    public string? ManagerLogin { get; set; }

    public DateTime? AllowAllStartsOn { get; set; }

    public DateTime? N4pathStartsOn { get; set; }

    public int? N4maxSkinPunfiltrered { get; set; }

    public string? N4catList { get; set; }

    public int? N4peerReview { get; set; }

    public string? PhoneLine { get; set; }

    public string? PhoneOwnerIdentity { get; set; }

    public DateTime? LicensesExpiresOn { get; set; }

    public int? NmbofperiodicLicenses { get; set; }

    /// <summary>
    /// Uses short? rather than bool?, so it can hold values other than 0 and 1. Tests should
    /// compare numbers instead of assuming a two-state flag.
    /// </summary>
    public short? IsNt { get; set; }

    public string? MainPhone { get; set; }

    public string? NetsparkId { get; set; }

    public string? Position { get; set; }

    public int? PrevNtconnMode { get; set; }

    public DateTime? NtconnModeExpiresOn { get; set; }

    public int? SentNtUsagemail { get; set; }

    public string? NetsparkUserId { get; set; }

    public string? IspPassword { get; set; }

    public string? Ip019 { get; set; }

    /// <summary>
    /// Begins a second set of login, SIM and id fields with a 2 suffix, kept independent of their
    /// unsuffixed counterparts above, such as Ntlogin and SimId. Note the casing differs between
    /// Ntlogin and NtLogin2.
    /// </summary>
    public string? NtLogin2 { get; set; }

    public string? SimId2 { get; set; }

    public int? NtconnMode2 { get; set; }

    public string? NetsparkId2 { get; set; }

    public string? NetsparkUserId2 { get; set; }

    public int? CloseSitesHour { get; set; }

    public int? OpenSitesHour { get; set; }

    public int? CleanSitesOnly { get; set; }

    public int? CombinedUser { get; set; }

    public int? BillingId { get; set; }

    public int? GemeniUserId { get; set; }

    public string? BankAccountName { get; set; }

    public DateTime? UserActivationDate { get; set; }

    public int? GemeniPaymentId { get; set; }

    public string? UpdatedVersion { get; set; }

    /// <summary>
    /// Second admin id and date pair alongside ShimurAdminId and ShimurDate; nothing here ties the
    /// two pairs together.
    /// </summary>
    public int? ShimurAdminId2 { get; set; }

    public DateTime? ShimurDate2 { get; set; }

    public int? NoTelCode { get; set; }

    public int? WellavioBillingUserId { get; set; }

    public int? NmbOfLicenseWithoutAddSites { get; set; }

    public DateTime? LicensesNoAddSitesExpiresOn { get; set; }

    public int? NmbofperiodicLicensesNoAddSites { get; set; }

    public int? NoServerFilter { get; set; }

    public string? ConfirmCode { get; set; }

    public int? ConfirmDone { get; set; }

    public int? MailAgree { get; set; }

    public int? DeleteEmailApprove { get; set; }

    public int? IsOrgServer { get; set; }

    public int? NoAddOverSites { get; set; }

    public int? IncompPath { get; set; }

    public DateTime? IncompPathDate { get; set; }

    public int? BillingPaymentId { get; set; }

    public string? ProfilesHistoryOld { get; set; }

    public int? OnlyPrivateChannelsByApi { get; set; }

    public string? PersonalEmails { get; set; }

    public int? NmbOfCloudLicenses { get; set; }

    /// <summary>
    /// Nullable bool, so rows without a value read as null rather than false. Filters on this flag
    /// must decide how to treat null.
    /// </summary>
    public bool? IsNewCrm { get; set; }

    public int? ConfirmPrivacyPolicy { get; set; }

    /// <summary>
    /// Each navigation collection below is virtual, which lets EF Core lazy-loading proxies
    /// override it when that feature is enabled. Each starts as an empty List, so a freshly built
    /// user can take children before saving; setting a collection to null replaces that list.
    /// </summary>
    public virtual ICollection<WellavioAutoAddCatSite> WellavioAutoAddCatSites { get; set; } = new List<WellavioAutoAddCatSite>();

    public virtual ICollection<WellavioBlockedCategory> WellavioBlockedCategories { get; set; } = new List<WellavioBlockedCategory>();

    public virtual ICollection<WellavioN4catOverrideRule> WellavioN4catOverrideRules { get; set; } = new List<WellavioN4catOverrideRule>();

    public virtual ICollection<WellavioN4catProfilesForUser> WellavioN4catProfilesForUsers { get; set; } = new List<WellavioN4catProfilesForUser>();

    public virtual ICollection<WellavioN4catRule> WellavioN4catRules { get; set; } = new List<WellavioN4catRule>();

    public virtual ICollection<WellavioProfile> WellavioProfiles { get; set; } = new List<WellavioProfile>();

    public virtual ICollection<WellavioScheduling> WellavioSchedulings { get; set; } = new List<WellavioScheduling>();

    /// <summary>
    /// Independent of the Email to Email4 properties above: adding an entry here does not change
    /// those columns, and changing them does not touch this collection.
    /// </summary>
    public virtual ICollection<WellavioUserEmail> WellavioUserEmails { get; set; } = new List<WellavioUserEmail>();

    public virtual ICollection<WellavioUserFavorite> WellavioUserFavorites { get; set; } = new List<WellavioUserFavorite>();

    public virtual ICollection<WellavioUserIsp> WellavioUserIsps { get; set; } = new List<WellavioUserIsp>();

    /// <summary>
    /// Last of the eleven collections. Without Include or lazy loading, a queried user may leave
    /// these as the empty lists set by the initializers, so an empty collection does not prove the
    /// user has no children.
    /// </summary>
    public virtual ICollection<WellavioUserStick> WellavioUserSticks { get; set; } = new List<WellavioUserStick>();
}
