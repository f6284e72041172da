/*
 * Exposes each database table the admin server reads or writes as an Entity Framework Core DbSet
 * on one context type, and sets how that context reaches SQL Server. A context built through
 * dependency injection keeps the options it is given, while one built with no arguments falls back
 * to a fixed local connection in OnConfiguring. OnModelCreating then states primary keys that EF
 * Core's conventions cannot infer, including several composite keys, and marks the report-style
 * and copy tables as keyless. EF Core builds that model once per context type and caches it, so
 * the key setup is shared by every instance rather than being rebuilt for each one.
 */
using Microsoft.EntityFrameworkCore;

namespace NewWellavioAdmin.Server.Models;

public partial class CrmDbContext : DbContext
{
    /// <summary>
    /// With no options passed to the base class, the options builder is still unconfigured when
    /// OnConfiguring runs, so the fixed SQL Server connection is used. Each instance has its own
    /// change tracker and database connection, so it should be created for one unit of work and
    /// disposed afterwards.
    /// </summary>
    public CrmDbContext()
    {
    }

    /// <summary>
    /// This is the constructor dependency injection uses, with options registered at startup.
    /// OnConfiguring still runs afterwards, but leaves these options as they are.
    /// </summary>
    public CrmDbContext(DbContextOptions<CrmDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// By EF Core convention each DbSet maps to a table named after its property, not its entity
    /// type, unless a table name is set elsewhere. Renaming one of these properties therefore
    /// changes the table it queries. An entity type listed here needs a key that convention can
    /// find (a property named Id or the type name followed by Id), or one set in OnModelCreating,
    /// or HasNoKey; otherwise model validation throws the first time the context is used.
    /// </summary>
    public virtual DbSet<BckLicenses18123> BckLicenses18123s { get; set; }

    public virtual DbSet<BckProblemticCleanSublink> BckProblemticCleanSublinks { get; set; }

    public virtual DbSet<Dtproperty> Dtproperties { get; set; }

    public virtual DbSet<Email> Emails { get; set; }

    public virtual DbSet<FailedUsersServerRequest> FailedUsersServerRequests { get; set; }

    public virtual DbSet<FailedUsersServerRequestsArchive> FailedUsersServerRequestsArchives { get; set; }

    public virtual DbSet<GeminiContact> GeminiContacts { get; set; }

    public virtual DbSet<N4catGroup> N4catGroups { get; set; }

    public virtual DbSet<N4catGroupsBackup> N4catGroupsBackups { get; set; }

    public virtual DbSet<N4catGroupsUpdate> N4catGroupsUpdates { get; set; }

    public virtual DbSet<N4cloudLogMnemonicsCatalog> N4cloudLogMnemonicsCatalogs { get; set; }

    public virtual DbSet<N4cloudLogProfile> N4cloudLogProfiles { get; set; }

    public virtual DbSet<N4komodiaIniLog> N4komodiaIniLogs { get; set; }

    public virtual DbSet<N4komodiaInibaseline> N4komodiaInibaselines { get; set; }

    public virtual DbSet<N4komodiaInibaselineName> N4komodiaInibaselineNames { get; set; }

    public virtual DbSet<N4komodiaInikeyword> N4komodiaInikeywords { get; set; }

    public virtual DbSet<N4komodiaInioverride> N4komodiaInioverrides { get; set; }

    public virtual DbSet<N4machine> N4machines { get; set; }

    public virtual DbSet<N4modifiedSite> N4modifiedSites { get; set; }

    public virtual DbSet<N4modifiedUser> N4modifiedUsers { get; set; }

    public virtual DbSet<N4specialIni> N4specialInis { get; set; }

    public virtual DbSet<N4specialIniName> N4specialIniNames { get; set; }

    public virtual DbSet<N4userMachineLog> N4userMachineLogs { get; set; }

    public virtual DbSet<N5trigger> N5triggers { get; set; }

    public virtual DbSet<Wellavio019User> Wellavio019Users { get; set; }

    public virtual DbSet<WellavioActiveListType> WellavioActiveListTypes { get; set; }

    public virtual DbSet<WellavioAd> WellavioAds { get; set; }

    public virtual DbSet<WellavioAdditionalUserEmail> WellavioAdditionalUserEmails { get; set; }

    public virtual DbSet<WellavioAdmin> WellavioAdmins { get; set; }

    public virtual DbSet<WellavioAdminAction> WellavioAdminActions { get; set; }

    public virtual DbSet<WellavioAdminComputer> WellavioAdminComputers { get; set; }

    public virtual DbSet<WellavioAdminEmail> WellavioAdminEmails { get; set; }

    public virtual DbSet<WellavioAdminEmailsParam> WellavioAdminEmailsParams { get; set; }

    public virtual DbSet<WellavioAdminPass> WellavioAdminPasses { get; set; }

    public virtual DbSet<WellavioAdminSupportDoc> WellavioAdminSupportDocs { get; set; }

    public virtual DbSet<WellavioAdv> WellavioAdvs { get; set; }

    public virtual DbSet<WellavioAdvsUserAction> WellavioAdvsUserActions { get; set; }

    public virtual DbSet<WellavioAutoAddCatSite> WellavioAutoAddCatSites { get; set; }

    public virtual DbSet<WellavioAutoCategory> WellavioAutoCategories { get; set; }

    public virtual DbSet<WellavioBillingMode> WellavioBillingModes { get; set; }

    public virtual DbSet<WellavioBillingState> WellavioBillingStates { get; set; }

    public virtual DbSet<WellavioBlackList> WellavioBlackLists { get; set; }

    public virtual DbSet<WellavioBlackListCategory> WellavioBlackListCategories { get; set; }

    public virtual DbSet<WellavioBlackListLog> WellavioBlackListLogs { get; set; }

    public virtual DbSet<WellavioBlacklistKeyword> WellavioBlacklistKeywords { get; set; }

    public virtual DbSet<WellavioBlockedCategory> WellavioBlockedCategories { get; set; }

    public virtual DbSet<WellavioBlockedUser> WellavioBlockedUsers { get; set; }

    public virtual DbSet<WellavioCallBiz> WellavioCallBizs { get; set; }

    public virtual DbSet<WellavioCategory> WellavioCategories { get; set; }

    public virtual DbSet<WellavioCellcomUser> WellavioCellcomUsers { get; set; }

    public virtual DbSet<WellavioChannelServiceUpdate> WellavioChannelServiceUpdates { get; set; }

    public virtual DbSet<WellavioChatAdmin> WellavioChatAdmins { get; set; }

    public virtual DbSet<WellavioChatMessage> WellavioChatMessages { get; set; }

    public virtual DbSet<WellavioChatProject> WellavioChatProjects { get; set; }

    public virtual DbSet<WellavioCheckedSubLink> WellavioCheckedSubLinks { get; set; }

    public virtual DbSet<WellavioCity> WellavioCities { get; set; }

    public virtual DbSet<WellavioCleanTemp> WellavioCleanTemps { get; set; }

    public virtual DbSet<WellavioCommunity> WellavioCommunities { get; set; }

    public virtual DbSet<WellavioCommunityAdmin> WellavioCommunityAdmins { get; set; }

    public virtual DbSet<WellavioConnectionMode> WellavioConnectionModes { get; set; }

    public virtual DbSet<WellavioConversation> WellavioConversations { get; set; }

    public virtual DbSet<WellavioCountry> WellavioCountries { get; set; }

    public virtual DbSet<WellavioCreditCardType> WellavioCreditCardTypes { get; set; }

    public virtual DbSet<WellavioCurrency> WellavioCurrencies { get; set; }

    /// <summary>
    /// The key for this set is Custid, which is declared in OnModelCreating because the property
    /// name does not match the Id or type-name-plus-Id pattern.
    /// </summary>
    public virtual DbSet<WellavioCustomer> WellavioCustomers { get; set; }

    public virtual DbSet<WellavioCustomersList> WellavioCustomersLists { get; set; }

    public virtual DbSet<WellavioDictionary> WellavioDictionaries { get; set; }

    public virtual DbSet<WellavioDownload> WellavioDownloads { get; set; }

    public virtual DbSet<WellavioEmail> WellavioEmails { get; set; }

    public virtual DbSet<WellavioEmailVolume> WellavioEmailVolumes { get; set; }

    public virtual DbSet<WellavioEmployee> WellavioEmployees { get; set; }

    public virtual DbSet<WellavioFaq> WellavioFaqs { get; set; }

    public virtual DbSet<WellavioFeedBack> WellavioFeedBacks { get; set; }

    public virtual DbSet<WellavioFilterLevel> WellavioFilterLevels { get; set; }

    public virtual DbSet<WellavioFilterLogSource> WellavioFilterLogSources { get; set; }

    public virtual DbSet<WellavioForbiddenExpression> WellavioForbiddenExpressions { get; set; }

    public virtual DbSet<WellavioForbiddenSite> WellavioForbiddenSites { get; set; }

    public virtual DbSet<WellavioForbiddenSitesType> WellavioForbiddenSitesTypes { get; set; }

    public virtual DbSet<WellavioForbiddenWord> WellavioForbiddenWords { get; set; }

    public virtual DbSet<WellavioGemeniLog> WellavioGemeniLogs { get; set; }

    public virtual DbSet<WellavioGoogleForbiddenSite> WellavioGoogleForbiddenSites { get; set; }

    public virtual DbSet<WellavioGoogleForbiddenWord> WellavioGoogleForbiddenWords { get; set; }

    public virtual DbSet<WellavioGoogleforbiddenwords1> WellavioGoogleforbiddenwords1s { get; set; }

    /// <summary>
    /// The key for this set is GroupId, which is declared in OnModelCreating. Find on this set
    /// looks up by that value.
    /// </summary>
    public virtual DbSet<WellavioGroup> WellavioGroups { get; set; }

    public virtual DbSet<WellavioGroupsSite> WellavioGroupsSites { get; set; }

    /// <summary>
    /// This property is called WellavioIndices, not WellavioIndexs. Callers must use the irregular
    /// plural exactly as written here, because the compiler matches the property name and not the
    /// entity type name.
    /// </summary>
    public virtual DbSet<WellavioIndex> WellavioIndices { get; set; }

    public virtual DbSet<WellavioInvoice> WellavioInvoices { get; set; }

    public virtual DbSet<WellavioIpaddress> WellavioIpaddresses { get; set; }

    public virtual DbSet<WellavioIsp> WellavioIsps { get; set; }

    public virtual DbSet<WellavioIspPack> WellavioIspPacks { get; set; }

    public virtual DbSet<WellavioLicense> WellavioLicenses { get; set; }

    public virtual DbSet<WellavioLicensesLog> WellavioLicensesLogs { get; set; }

    public virtual DbSet<WellavioLog> WellavioLogs { get; set; }

    public virtual DbSet<WellavioLogAction> WellavioLogActions { get; set; }

    public virtual DbSet<WellavioMail> WellavioMails { get; set; }

    public virtual DbSet<WellavioMailSite> WellavioMailSites { get; set; }

    public virtual DbSet<WellavioMessage> WellavioMessages { get; set; }

    public virtual DbSet<WellavioMode> WellavioModes { get; set; }

    public virtual DbSet<WellavioMsgLog> WellavioMsgLogs { get; set; }

    public virtual DbSet<WellavioN4catOverrideRule> WellavioN4catOverrideRules { get; set; }

    public virtual DbSet<WellavioN4catProfile> WellavioN4catProfiles { get; set; }

    public virtual DbSet<WellavioN4catProfilesForUser> WellavioN4catProfilesForUsers { get; set; }

    public virtual DbSet<WellavioN4catRule> WellavioN4catRules { get; set; }

    public virtual DbSet<WellavioNetStick> WellavioNetSticks { get; set; }

    public virtual DbSet<WellavioNetsparkFilterLevel> WellavioNetsparkFilterLevels { get; set; }

    /// <summary>
    /// The property has the same name as its entity type, which C# allows. It is also the table
    /// name this set maps to.
    /// </summary>
    public virtual DbSet<WellavioNews> WellavioNews { get; set; }

    public virtual DbSet<WellavioNrplyEmail> WellavioNrplyEmails { get; set; }

    public virtual DbSet<WellavioO> WellavioOs { get; set; }

    public virtual DbSet<WellavioPathType> WellavioPathTypes { get; set; }

    public virtual DbSet<WellavioPayment> WellavioPayments { get; set; }

    public virtual DbSet<WellavioPaymentMode> WellavioPaymentModes { get; set; }

    public virtual DbSet<WellavioPendingDoc> WellavioPendingDocs { get; set; }

    public virtual DbSet<WellavioPendingSite> WellavioPendingSites { get; set; }

    public virtual DbSet<WellavioPendingSitesArchive> WellavioPendingSitesArchives { get; set; }

    public virtual DbSet<WellavioPendingSitesDeleted> WellavioPendingSitesDeleteds { get; set; }

    public virtual DbSet<WellavioPendingSitesQueue> WellavioPendingSitesQueues { get; set; }

    public virtual DbSet<WellavioPhoneCall> WellavioPhoneCalls { get; set; }

    public virtual DbSet<WellavioProfession> WellavioProfessions { get; set; }

    public virtual DbSet<WellavioProfile> WellavioProfiles { get; set; }

    public virtual DbSet<WellavioProfileCategory> WellavioProfileCategories { get; set; }

    public virtual DbSet<WellavioProfilesCategory> WellavioProfilesCategories { get; set; }

    public virtual DbSet<WellavioProfilesDeleted> WellavioProfilesDeleteds { get; set; }

    public virtual DbSet<WellavioProject> WellavioProjects { get; set; }

    public virtual DbSet<WellavioProspect> WellavioProspects { get; set; }

    public virtual DbSet<WellavioQueue> WellavioQueues { get; set; }

    public virtual DbSet<WellavioRauter> WellavioRauters { get; set; }

    public virtual DbSet<WellavioRecordFile> WellavioRecordFiles { get; set; }

    public virtual DbSet<WellavioRelevanceMode> WellavioRelevanceModes { get; set; }

    public virtual DbSet<WellavioReportIsp> WellavioReportIsps { get; set; }

    public virtual DbSet<WellavioResponse> WellavioResponses { get; set; }

    public virtual DbSet<WellavioRule> WellavioRules { get; set; }

    /// <summary>
    /// This set has a two-part key of ParentRule and RuleId (see OnModelCreating), so the same
    /// RuleId can appear under several parents. A row is unique only by the pair.
    /// </summary>
    public virtual DbSet<WellavioRuleRule> WellavioRuleRules { get; set; }

    public virtual DbSet<WellavioRuleType> WellavioRuleTypes { get; set; }

    public virtual DbSet<WellavioScannedUrl> WellavioScannedUrls { get; set; }

    public virtual DbSet<WellavioScheduling> WellavioSchedulings { get; set; }

    public virtual DbSet<WellavioSchedulingType> WellavioSchedulingTypes { get; set; }

    public virtual DbSet<WellavioSearchEng> WellavioSearchEngs { get; set; }

    public virtual DbSet<WellavioSerialName> WellavioSerialNames { get; set; }

    public virtual DbSet<WellavioServer> WellavioServers { get; set; }

    public virtual DbSet<WellavioService> WellavioServices { get; set; }

    public virtual DbSet<WellavioServicesCategory> WellavioServicesCategories { get; set; }

    public virtual DbSet<WellavioSite> WellavioSites { get; set; }

    public virtual DbSet<WellavioSiteElement> WellavioSiteElements { get; set; }

    public virtual DbSet<WellavioSiteElementsAction> WellavioSiteElementsActions { get; set; }

    public virtual DbSet<WellavioSiteImage> WellavioSiteImages { get; set; }

    public virtual DbSet<WellavioSiteSaleCupon> WellavioSiteSaleCupons { get; set; }

    public virtual DbSet<WellavioSiteSaleDetail> WellavioSiteSaleDetails { get; set; }

    public virtual DbSet<WellavioSiteSaleStep> WellavioSiteSaleSteps { get; set; }

    public virtual DbSet<WellavioSiteWarning> WellavioSiteWarnings { get; set; }

    public virtual DbSet<WellavioSitesCategory> WellavioSitesCategories { get; set; }

    public virtual DbSet<WellavioSitesDec> WellavioSitesDecs { get; set; }

    public virtual DbSet<WellavioSitesKomodiaCat> WellavioSitesKomodiaCats { get; set; }

    public virtual DbSet<WellavioSpecialRule> WellavioSpecialRules { get; set; }

    public virtual DbSet<WellavioSpecialRulesCgiField> WellavioSpecialRulesCgiFields { get; set; }

    public virtual DbSet<WellavioSpecialRulesList> WellavioSpecialRulesLists { get; set; }

    public virtual DbSet<WellavioSpecialRulesType> WellavioSpecialRulesTypes { get; set; }

    public virtual DbSet<WellavioStickCompany> WellavioStickCompanies { get; set; }

    public virtual DbSet<WellavioSticksMapping> WellavioSticksMappings { get; set; }

    public virtual DbSet<WellavioSticksProd> WellavioSticksProds { get; set; }

    public virtual DbSet<WellavioSubLink> WellavioSubLinks { get; set; }

    /// <summary>
    /// The set name WellavioSupportCrves is an irregular plural of WellavioSupportCrf. Any code that
    /// finds sets by name, for example through reflection or string lookups, has to use this
    /// spelling and not a predictable one.
    /// </summary>
    public virtual DbSet<WellavioSupportCrf> WellavioSupportCrves { get; set; }

    public virtual DbSet<WellavioSupportCrfHistory> WellavioSupportCrfHistories { get; set; }

    public virtual DbSet<WellavioSupportDoc> WellavioSupportDocs { get; set; }

    public virtual DbSet<WellavioSupportTopic> WellavioSupportTopics { get; set; }

    public virtual DbSet<WellavioTechRejectedSite> WellavioTechRejectedSites { get; set; }

    public virtual DbSet<WellavioTelegramPeer> WellavioTelegramPeers { get; set; }

    public virtual DbSet<WellavioTelegramPeerType> WellavioTelegramPeerTypes { get; set; }

    public virtual DbSet<WellavioTelegramPeersUser> WellavioTelegramPeersUsers { get; set; }

    public virtual DbSet<WellavioToken> WellavioTokens { get; set; }

    public virtual DbSet<WellavioTripleCUser> WellavioTripleCUsers { get; set; }

    public virtual DbSet<WellavioTroubleshooting> WellavioTroubleshootings { get; set; }

    public virtual DbSet<WellavioTsSolution> WellavioTsSolutions { get; set; }

    public virtual DbSet<WellavioUnsubscribedEmail> WellavioUnsubscribedEmails { get; set; }

    public virtual DbSet<WellavioUpdateToolLog> WellavioUpdateToolLogs { get; set; }

    /// <summary>
    /// This set is keyed on UserId, declared in OnModelCreating. Tracking two instances with the
    /// same UserId in one context throws, so an existing user has to be loaded or attached once and
    /// then modified, not added again.
    /// </summary>
    public virtual DbSet<WellavioUser> WellavioUsers { get; set; }

    public virtual DbSet<WellavioUserDiscount> WellavioUserDiscounts { get; set; }

    public virtual DbSet<WellavioUserDoc> WellavioUserDocs { get; set; }

    public virtual DbSet<WellavioUserEmail> WellavioUserEmails { get; set; }

    public virtual DbSet<WellavioUserFavorite> WellavioUserFavorites { get; set; }

    public virtual DbSet<WellavioUserIp> WellavioUserIps { get; set; }

    public virtual DbSet<WellavioUserIpsStatus> WellavioUserIpsStatuses { get; set; }

    public virtual DbSet<WellavioUserIsp> WellavioUserIsps { get; set; }

    public virtual DbSet<WellavioUserLicense> WellavioUserLicenses { get; set; }

    /// <summary>
    /// This set has a composite key of UserId then RuleId. Find must receive both values in that
    /// order, for example Find(userId, ruleId).
    /// </summary>
    public virtual DbSet<WellavioUserRule> WellavioUserRules { get; set; }

    public virtual DbSet<WellavioUserSite> WellavioUserSites { get; set; }

    public virtual DbSet<WellavioUserSitesDeleted> WellavioUserSitesDeleteds { get; set; }

    public virtual DbSet<WellavioUserStick> WellavioUserSticks { get; set; }

    public virtual DbSet<WellavioUserSubscription> WellavioUserSubscriptions { get; set; }

    public virtual DbSet<WellavioUserType> WellavioUserTypes { get; set; }

    public virtual DbSet<WellavioVerifyCall> WellavioVerifyCalls { get; set; }

    public virtual DbSet<WellavioVersion> WellavioVersions { get; set; }

    public virtual DbSet<WellavioVideoSiteUpdate> WellavioVideoSiteUpdates { get; set; }

    public virtual DbSet<WellavioVideoSublink> WellavioVideoSublinks { get; set; }

    public virtual DbSet<WellavioVisitedSite> WellavioVisitedSites { get; set; }

    public virtual DbSet<WellavioWebServiceSession> WellavioWebServiceSessions { get; set; }

    public virtual DbSet<WellavioWindowsUser> WellavioWindowsUsers { get; set; }

    public virtual DbSet<WellavioWords2022> WellavioWords2022s { get; set; }

    public virtual DbSet<WellavioWords20221> WellavioWords20221s { get; set; }

    public virtual DbSet<WellavioYoutubeMail> WellavioYoutubeMails { get; set; }

    public virtual DbSet<NetsparkModifiedSublink> NetsparkModifiedSublinks { get; set; }

    public virtual DbSet<JalrarioPendingSite> JalrarioPendingSites { get; set; }

    public virtual DbSet<JalrarioUserSite> JalrarioUserSites { get; set; }

    /// <summary>
    /// This entity and the next two are keyless (see OnModelCreating). They can be queried, but
    /// their instances are never tracked, so changes to them are not written by SaveChanges.
    /// </summary>
    public virtual DbSet<Rep20220410111609Rp29Ad25> Rep20220410111609Rp29Ad25s { get; set; }

    public virtual DbSet<Rep20220426104716Rp2Ad36> Rep20220426104716Rp2Ad36s { get; set; }

    public virtual DbSet<Rep65> Rep65s { get; set; }

    public virtual DbSet<Result> Results { get; set; }

    public virtual DbSet<SyncDataUsersServer> SyncDataUsersServers { get; set; }

    public virtual DbSet<TempCleanLink> TempCleanLinks { get; set; }

    public virtual DbSet<TmpForibiddenwordsSrc> TmpForibiddenwordsSrcs { get; set; }

    /// <summary>
    /// The entity type behind this set is keyless, so this set supports queries only and cannot be
    /// used with Find or for inserts through SaveChanges.
    /// </summary>
    public virtual DbSet<_653> _653s { get; set; }

    /// <summary>
    /// The property name does not follow the pattern of the other sets. By convention it is also
    /// the table name, so it must stay spelled this way to keep reading the same table. Like the
    /// set above, it is keyless.
    /// </summary>
    public virtual DbSet<_6531> _653s1 { get; set; }

    /// <summary>
    /// This override runs on every context instance, whichever constructor was used. The fixed SQL
    /// Server connection string applies only to a context built with no options (new
    /// CrmDbContext()); options supplied through dependency injection, which take the provider and
    /// connection string from configuration at startup, are left as they are.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // IsConfigured becomes true as soon as a database provider has been set, for example by
        // options from dependency injection or a test. The check keeps this method from adding SQL
        // Server on top of that provider, because EF Core throws when a single context has two
        // providers registered. With no options, the fallback connects with Windows integrated
        // authentication as the identity the process runs under.
        if (!optionsBuilder.IsConfigured)
            optionsBuilder.UseSqlServer("Server=localhost;Database=tornelia_enativdb;Trusted_Connection=True;TrustServerCertificate=True;");
    }

    /// <summary>
    /// Keys that EF Core's naming convention does not find, and the report and copy tables that
    /// have none.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Keys are declared here for entity types whose key property does not follow the Id or
        // type-name-plus-Id naming rule. EF Core then uses these properties for identity
        // resolution, Find, and the WHERE clause of UPDATE and DELETE. Changing one of these lines
        // changes which rows count as the same entity.
        modelBuilder.Entity<GeminiContact>().HasKey(e => e.UserProfileId);
        modelBuilder.Entity<N4cloudLogMnemonicsCatalog>().HasKey(e => e.Mnemonic);
        // The order of properties in the anonymous object sets the order of the composite key's
        // parts. Here Profile comes first and Mnemonic second, so Find expects (profile,
        // mnemonic). This is the same rule used for the other composite keys below.
        modelBuilder.Entity<N4cloudLogProfile>().HasKey(e => new { e.Profile, e.Mnemonic });
        modelBuilder.Entity<N4komodiaInibaselineName>().HasKey(e => e.BaselineNameId);
        modelBuilder.Entity<N4machine>().HasKey(e => e.MachineId);
        modelBuilder.Entity<WellavioCity>().HasKey(e => e.CityCode);
        modelBuilder.Entity<WellavioConnectionMode>().HasKey(e => e.ConnectionId);
        modelBuilder.Entity<WellavioCurrency>().HasKey(e => e.CurrencyId);
        modelBuilder.Entity<WellavioCustomer>().HasKey(e => e.Custid);
        modelBuilder.Entity<WellavioGroup>().HasKey(e => e.GroupId);
        modelBuilder.Entity<WellavioMail>().HasKey(e => e.MailId);
        // Neither MailId nor SiteId is unique on its own in this set. One mail can link to many
        // sites and one site to many mails, and only the MailId and SiteId pair identifies a row.
        modelBuilder.Entity<WellavioMailSite>().HasKey(e => new { e.MailId, e.SiteId });
        modelBuilder.Entity<WellavioN4catProfile>().HasKey(e => e.ProfileId);
        modelBuilder.Entity<WellavioPaymentMode>().HasKey(e => e.PaymentId);
        modelBuilder.Entity<WellavioRuleRule>().HasKey(e => new { e.ParentRule, e.RuleId });
        modelBuilder.Entity<WellavioSitesCategory>().HasKey(e => e.CateGoryId);
        // OldValue is the whole key, so each OldValue can appear only once. Adding a second
        // mapping with an OldValue that is already tracked in the same context throws before
        // anything reaches the database.
        modelBuilder.Entity<WellavioSticksMapping>().HasKey(e => e.OldValue);
        modelBuilder.Entity<WellavioSupportCrfHistory>().HasKey(e => e.EventId);
        modelBuilder.Entity<WellavioSupportTopic>().HasKey(e => e.TopicId);
        // The Email value is the key for this set. Lookups and removals go through that value, and
        // the same address cannot be tracked twice in one context.
        modelBuilder.Entity<WellavioUnsubscribedEmail>().HasKey(e => e.Email);
        // UserId is the key here. It must be set here because convention would only look for a
        // property named Id or one made from the type name followed by Id.
        modelBuilder.Entity<WellavioUser>().HasKey(e => e.UserId);
        modelBuilder.Entity<WellavioUserRule>().HasKey(e => new { e.UserId, e.RuleId });
        modelBuilder.Entity<WellavioUserType>().HasKey(e => e.UserTypeId);
        modelBuilder.Entity<WellavioVerifyCall>().HasKey(e => e.CallId);
        // The key combines UserId and Url, so one user can have many URLs and one URL can belong
        // to many users. Find takes (userId, url) in that order.
        modelBuilder.Entity<JalrarioUserSite>().HasKey(e => new { e.UserId, e.Url });

        // HasNoKey maps these types as keyless. Queries return instances that the context never
        // tracks, Find is not available, and adding one and calling SaveChanges throws. Each of
        // these sets can be used for reading only.
        modelBuilder.Entity<_653>().HasNoKey();
        modelBuilder.Entity<_6531>().HasNoKey();
        modelBuilder.Entity<Rep20220410111609Rp29Ad25>().HasNoKey();
        modelBuilder.Entity<Rep20220426104716Rp2Ad36>().HasNoKey();
        modelBuilder.Entity<Rep65>().HasNoKey();
        // This type is keyless even though it sits among the keyed types above. Code that edits a
        // conversation through this context will find that SaveChanges ignores the changes.
        modelBuilder.Entity<WellavioConversation>().HasNoKey();
        // This type is keyless, unlike JalrarioUserSite, which has a composite key above. Its rows
        // can be read but not inserted, updated or deleted through SaveChanges.
        modelBuilder.Entity<JalrarioPendingSite>().HasNoKey();
    }
}
