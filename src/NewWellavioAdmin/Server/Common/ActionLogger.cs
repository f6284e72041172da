/*
 * Builds audit log entries for admin actions and can save them, and also holds shared user-type
 * checks and access-level constants. LogAsync calls CreateLogEntry, adds the result to the
 * context's WellavioLogs set and saves. CreateLogEntry validates ids and then passes the action id
 * by reference to ResolveLegacyDescription, which may swap it for a different code before the
 * entry is built. IsManager compares a user's access level with SUPER_ADMIN and then inspects the
 * user type string.
 */
using System;
using System.Threading.Tasks;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Server.Common;

/// <summary>
/// Builds and stores WellavioLog entries.
/// Also responsible for the action-code → description mapping.
/// </summary>
public class ActionLogger
{
    /// <summary>
    /// Only LogAsync uses the context. CreateLogEntry builds entries without touching it.
    /// </summary>
    private readonly CrmDbContext _context;

    public ActionLogger(CrmDbContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Returns an unsaved entry, so the caller must add and save it, as LogAsync does. The stored
    /// ActionId can differ from the actionId passed in when description resolution remaps it.
    /// </summary>
    public WellavioLog CreateLogEntry(
        int actionId, int adminId, int userId, int siteId,
        string? description = null, int chargeUser = 0, string? userComments = null,
        DateTime? requestDate = null, int hours = 0, string? urlSublink = null,
        string? requestUrl = null, string? fieldName = null, string? prevValue = null,
        string? newValue = null, string? reqRef = null, string? ipAddress = null)
    {
        // actionId and adminId must be positive, while userId may be zero. Any violation throws
        // before anything else runs.
        if (actionId <= 0) throw new ArgumentOutOfRangeException(nameof(actionId));
        if (adminId <= 0) throw new ArgumentOutOfRangeException(nameof(adminId));
        if (userId < 0) throw new ArgumentOutOfRangeException(nameof(userId));

        // Non-positive site ids become 0 for description resolution, while the entry itself stores
        // null for them in SiteId.
        int logSiteId = siteId > 0 ? siteId : 0;

        // Build description: explicit > action-driven.
        int resolvedActionId = actionId;
        // resolvedActionId is a copy, so the caller's argument is left unchanged. For example,
        // actionId 101 with chargeUser 1 comes back as 125.
        string logDescription = ResolveLegacyDescription(
            ref resolvedActionId, logSiteId, chargeUser, hours, urlSublink,
            fieldName, prevValue, newValue, description);

        // ActionDate takes local server time from DateTime.Now. chargeUser, hours, urlSublink,
        // fieldName, prevValue and newValue only shape the description and action id; none of them
        // is stored as its own field.
        return new WellavioLog
        {
            ActionId    = resolvedActionId,
            AdminId     = adminId,
            UserId      = userId,
            SiteId      = siteId > 0 ? siteId : null,
            ActionDate  = DateTime.Now,
            Description = logDescription,
            UserComments= userComments,
            RequestDate = requestDate,
            Ipaddress   = ipAddress,
            RequestUrl  = requestUrl,
            ReqRef      = reqRef,
        };
    }

    /// <summary>Async save convenience.</summary>
    public async Task LogAsync(
        int actionId, int adminId, int userId, int siteId,
        string? description = null, int chargeUser = 0, string? userComments = null,
        DateTime? requestDate = null, int hours = 0, string? urlSublink = null,
        string? requestUrl = null, string? fieldName = null, string? prevValue = null,
        string? newValue = null, string? reqRef = null, string? ipAddress = null)
    {
        // Argument check failures in CreateLogEntry throw before anything is added to the context.
        var entry = CreateLogEntry(actionId, adminId, userId, siteId, description,
            chargeUser, userComments, requestDate, hours, urlSublink,
            requestUrl, fieldName, prevValue, newValue, reqRef, ipAddress);
        _context.WellavioLogs.Add(entry);
        // This saves every pending change tracked by the shared context, not only this entry.
        await _context.SaveChangesAsync();
    }

    /// <summary>
    /// Maps an action code to its description.
    /// The 'ref actionId' parameter allows the action id to be swapped during resolution.
    /// </summary>
    private static string ResolveLegacyDescription(
        ref int actionId, int siteId, int chargeUser, int hours, string? urlSublink,
        string? fieldName, string? prevValue, string? newValue, string? descriptionOverride)
    {
        // It starts empty, so action codes not listed below fall through to the ActionId= text at
        // the end.
        string fallback = "";

        switch (actionId)
        {
            case 103:
                fallback = "הוספת אתר חדש למאגר";
                break;

            case 104:
                fallback = "הוספת אתר חדש למאגר ולמשתמש";
                // Only a chargeUser of exactly 1 triggers the remap. For example, 104 with
                // chargeUser 1 and hours 5 becomes action 123 with the case-123 text plus the
                // hours suffix.
                if (chargeUser == 1)
                {
                    actionId = 123;
                    fallback = "הוספת אתר חדש למאגר ולמשתמש-בתשלום";
                }
                // The hours suffix is appended after any remap, so it applies to both the plain
                // and the charged variant.
                if (hours > 0) fallback += $" למשך {hours} שעות ";
                break;

            case 123:
                fallback = "הוספת אתר חדש למאגר ולמשתמש-בתשלום";
                break;

            case 101:
                fallback = "הוספת אתר למשתמש";
                if (chargeUser == 1)
                {
                    actionId = 125;
                    fallback = "הוספת אתר למשתמש-בתשלום";
                }
                break;

            case 125:
                fallback = "הוספת אתר למשתמש-בתשלום";
                break;

            case 100:
                fallback = "הסרת אתר למשתמש";
                // siteId here is the already-clamped value, so a negative site id reaches this
                // check as 0.
                if (siteId == 1) fallback = "מחיקת כל האתרים למשתמש";
                break;

            case 102:
                // Unlike case 124, hours is inserted into the text even when it is zero or
                // negative.
                fallback = $"הוספת אתר למשך {hours} שעות ";
                if (chargeUser == 1)
                {
                    actionId = 124;
                    fallback = $"הוספת אתר למשך {hours} שעות-בתשלום";
                }
                break;

            case 124:
                // Non-positive hours select a text that has no duration.
                fallback = hours <= 0 ? "הוספת אתר זמני-בתשלום" : $"הוספת אתר למשך {hours} שעות-בתשלום";
                break;

            case 129:
                fallback = "עדכון רמת ניקיון לאתר";
                break;

            case 110:
                // A null urlSublink concatenates as an empty string.
                fallback = "Added the sublink " + urlSublink;
                break;

            case 111:
                // Apostrophes become spaces before trimming, so a sublink made only of apostrophes
                // and spaces counts as empty and remaps to 112. For example, "' '" becomes three
                // spaces, trims to empty and yields "Deleted all sublinks ".
                string sub = (urlSublink ?? "").Replace("'", " ").Trim();
                fallback = "Deleted the sublink " + sub;
                if (string.IsNullOrWhiteSpace(sub))
                {
                    actionId = 112;
                    fallback = "Deleted all sublinks ";
                }
                break;

            case 112:
                fallback = "Deleted all sublinks ";
                break;

            case 1111:
                // Null arguments are rendered as empty strings in the text.
                fallback = $"Update the sublink {urlSublink ?? ""} :: change {fieldName ?? ""} from {prevValue ?? ""} to {newValue ?? ""}";
                break;

            case 1112:
                fallback = $"Failed update the sublink {urlSublink ?? ""} :: change {fieldName ?? ""} from {prevValue ?? ""} to {newValue ?? ""}";
                break;

            case 132:
                fallback = "עדכון מסלול נתיב4";
                break;

            case 133:
                fallback = "עדכון קטגוריות לברירת מחדל";
                break;

            case 134:
                fallback = "עדכון קטגוריות גוברות";
                break;

            case 118:
                fallback = "העברת פניה למצב המתנה";
                break;

            case 119:
                fallback = "העברת פניה למחלקה אחרת";
                break;

            case 120:
                fallback = "סגירת פניה";
                break;

            case 121:
                fallback = "פניה חדשה";
                break;

            case 128:
                fallback = "העברת פניה למצב פתוח";
                break;

            case 130:
                fallback = "נשלח מייל ללקוח";
                break;

            case 149:
                fallback = "פעולות חריגות";
                break;

            case 150:
                fallback = "כשל בשליחת מייל";
                break;

            case 154:
                fallback = "שליחת מייל וסגירת פניה";
                break;

            case 155:
                fallback = "שליחת מייל והעברת פניה להמתנה";
                break;

            case 156:
                fallback = "שליחת מייל ופתיחת פניה";
                break;
        }

        // An explicit description replaces the text but does not undo an action id remap made in
        // the switch above.
        if (!string.IsNullOrEmpty(descriptionOverride)) fallback = descriptionOverride;

        // Fail-closed: never emit an empty WellavioLog.Description.
        if (string.IsNullOrWhiteSpace(fallback)) fallback = $"ActionId={actionId}";

        return fallback;
    }
}

/// <summary>Cross-cutting user-type predicates that get reused across modules.</summary>
public static class UserPredicates
{
    /// <summary>
    /// A user is a manager if their AccessLevelID == 7778 and their UserTypeID
    /// has second-to-last char != '6'.
    /// </summary>
    public static bool IsManager(WellavioUser u)
    {
        // A null or trimmed one-character type returns false. For example, access level 7778 with
        // type "A5" returns true, while "62" returns false because its second-to-last character is
        // '6'.
        if (u.AccessLevelId != AccessLevels.SUPER_ADMIN) return false;
        string t = (u.UserTypeId ?? string.Empty).Trim();
        if (t.Length < 2) return false;
        char c = t[^2];  // second-to-last char
        return c != '6';
    }
}

/// <summary>Access levels and special user/admin ids.</summary>
public static class AccessLevels
{
    /// <summary>
    /// These values are compared with user access levels and user or admin ids. Within this code
    /// only SUPER_ADMIN is used, by IsManager.
    /// </summary>
    public const int SUPER_ADMIN    = 7778;
    public const int SUB_ADMIN      = 7777;
    public const int KEHILOT_ADMIN  = 7776;
    public const int GUR_ADMIN      = 3008;
    public const int GUR_ADM_USERID = 1108;
    public const int MATRIX_ADMIN   = 9545;
    public const int YESODOT_ADMIN  = 8742;

    public const int IAI_USERID     = 46279;
    public const int CHANNELS_ADMINID = 47115;
}
