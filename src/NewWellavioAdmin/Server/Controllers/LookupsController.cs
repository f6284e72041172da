/*
 * Serves read-only key/label lists for admin dropdowns over HTTP GET, all behind authorization.
 * Each action either queries one Entity Framework set without change tracking or returns a fixed
 * in-memory list. Database-backed actions filter out rows without usable keys, sort in the
 * database, and project straight into the LookupItem records declared at the end of the class. The
 * languages action finishes its query first, then normalizes the results in memory through
 * CanonicalLanguageValue and LanguageDisplayName, which must agree on the same set of codes. The
 * admin-logins action is the only one that takes input: an optional prefix that narrows the
 * results and lowers the row cap.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using NewWellavioAdmin.Server.Common;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Server.Controllers;

/// <summary>
/// Lookup data for dropdowns.
/// User types and languages come from native_communities and native_users.
/// </summary>
[ApiController]
[Route("api/[controller]")]
[Authorize]
public class LookupsController : ControllerBase
{
    /// <summary>
    /// Injected per request and shared by every database-backed action; nothing here writes through
    /// it.
    /// </summary>
    private readonly CrmDbContext _context;

    public LookupsController(CrmDbContext context)
    {
        _context = context;
    }

    [HttpGet("user-types")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetUserTypes()
    {
        // Key becomes the item value, so rows with a null or empty Key are dropped. The label
        // falls back from DisplayName to Name to Key, so it is never null.
        var list = await _context.WellavioCommunities
            .AsNoTracking()
            .Where(c => c.Key != null && c.Key != "")
            .OrderBy(c => c.Key)
            .Select(c => new LookupItem(c.Key, c.DisplayName ?? c.Name ?? c.Key))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("path-types")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetPathTypes()
    {
        // A null DisplayId sorts as int.MaxValue, so such rows go last. For example, DisplayIds 2,
        // null, 1 come out as 1, 2, null, and ties fall back to Id order.
        var list = await _context.WellavioPathTypes
            .AsNoTracking()
            .OrderBy(x => x.DisplayId ?? int.MaxValue)
            .ThenBy(x => x.Id)
            .Select(x => new LookupItem(x.Id, x.DisplayName ?? x.Id))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("billing-modes")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetBillingModes()
    {
        // Nothing is read from the database; the values are the string codes "0" and "1" with
        // Hebrew labels.
        var list = new List<LookupItem>
        {
            new("0", "פרטי"),
            new("1", "עסקי")
        };
        return Ok(list);
    }

    [HttpGet("baselines")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetBaselines()
    {
        // The numeric BaselineNameId is sent as a string value, and the label prefers the Hebrew
        // name over Name.
        var list = await _context.N4komodiaInibaselineNames
            .AsNoTracking()
            .OrderBy(x => x.BaselineNameId)
            .Select(x => new LookupItem(x.BaselineNameId.ToString(), x.NameHe ?? x.Name))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("languages")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetLanguages()
    {
        // Including storage variants (e.g. "Hebrew", "French") that belong to the same language
        var raw = await _context.WellavioUsers
            .AsNoTracking()
            .Where(u => u.Language != null && u.Language != "")
            .Select(u => u.Language!)
            .Distinct()
            .OrderBy(x => x)
            .ToListAsync();

        // The database Distinct keeps spelling variants apart, so they are merged here. For
        // example, "Hebrew", "HE" and "he " all map to "HE", collapse into one item with a
        // case-insensitive Distinct, and are labeled עברית. An unrecognized value such as "German"
        // passes through trimmed and serves as its own label.
        var list = raw
            .Select(x => CanonicalLanguageValue(x))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(x => x)
            .Select(x => new LookupItem(x, LanguageDisplayName(x)))
            .ToList();

        return Ok(list);
    }

    // Supported language canonical codes and their Hebrew display names
    // Includes both short codes (HE/EN) and full-name variants stored in DB
    internal static string CanonicalLanguageValue(string raw)
    {
        // Trimming comes before every comparison, so " EN" matches, and case is ignored, so
        // "english" also yields "EN". Input that matches no pair is returned trimmed but with its
        // case unchanged.
        var trimmed = raw.Trim();
        if (string.Equals(trimmed, "HE", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "Hebrew", StringComparison.OrdinalIgnoreCase)) return "HE";
        if (string.Equals(trimmed, "EN", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "English", StringComparison.OrdinalIgnoreCase)) return "EN";
        if (string.Equals(trimmed, "FR", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "French", StringComparison.OrdinalIgnoreCase)) return "FR";
        if (string.Equals(trimmed, "ES", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "Spanish", StringComparison.OrdinalIgnoreCase)) return "ES";
        if (string.Equals(trimmed, "NL", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "Dutch", StringComparison.OrdinalIgnoreCase)) return "NL";
        if (string.Equals(trimmed, "AR", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "Arabic", StringComparison.OrdinalIgnoreCase)) return "AR";
        if (string.Equals(trimmed, "RU", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmed, "Russian", StringComparison.OrdinalIgnoreCase)) return "RU";
        return trimmed;
    }

    /// <summary>
    /// Only codes produced by CanonicalLanguageValue get a Hebrew name. A language added there but
    /// not here would show its code as its label.
    /// </summary>
    internal static string LanguageDisplayName(string canonical)
    {
        if (string.Equals(canonical, "HE", StringComparison.OrdinalIgnoreCase)) return "עברית";
        if (string.Equals(canonical, "EN", StringComparison.OrdinalIgnoreCase)) return "אנגלית";
        if (string.Equals(canonical, "FR", StringComparison.OrdinalIgnoreCase)) return "צרפתית";
        if (string.Equals(canonical, "ES", StringComparison.OrdinalIgnoreCase)) return "ספרדית";
        if (string.Equals(canonical, "NL", StringComparison.OrdinalIgnoreCase)) return "הולנדית";
        if (string.Equals(canonical, "AR", StringComparison.OrdinalIgnoreCase)) return "ערבית";
        if (string.Equals(canonical, "RU", StringComparison.OrdinalIgnoreCase)) return "רוסית";
        return canonical;
    }

    [HttpGet("active-lists")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetActiveLists()
    {
        // The list order is the order the client receives, and "6" sits between "2" and "3" rather
        // than in numeric order.
        var list = new List<LookupItem>
        {
            new("0", "רשימה לבנה"),
            new("1", "רשימה שחורה מחמיר"),
            new("2", "רשימה לבנה משרת"),
            new("6", "רשימה אפורה משרת"),
            new("3", "רשימה אפורה"),
            new("4", "רשימה שחורה-בינוני"),
            new("5", "רשימה שחורה-קל")
        };
        return Ok(list);
    }

    /// <summary>
    /// Rows qualify only with a negative UserId and a Login starting with "N4Level". The id is
    /// formatted with the invariant culture so the minus sign is consistent, the label falls back
    /// to that id string and is trimmed, and Comments becomes the possibly null Description.
    /// </summary>
    [HttpGet("n4-levels")]
    public async Task<ActionResult<IEnumerable<LookupItemWithDescription>>> GetN4Levels()
    {
        // Service levels are user-IDs below zero, with the name in FIRSTNAME.
        var list = await _context.WellavioUsers
            .AsNoTracking()
            .Where(u => u.UserId < 0
                && u.Login != null
                && EF.Functions.Like(u.Login, "N4Level%"))
            .OrderBy(u => u.UserId)
            .Select(u => new LookupItemWithDescription(
                u.UserId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                (u.FirstName ?? u.UserId.ToString(System.Globalization.CultureInfo.InvariantCulture)).Trim(),
                u.Comments))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("n4cat-profiles")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetN4CatProfiles()
    {
        // Uses the same selection as n4-levels but with the "N4Prof" login prefix and without a
        // description.
        var list = await _context.WellavioUsers
            .AsNoTracking()
            .Where(u => u.UserId < 0
                && u.Login != null
                && EF.Functions.Like(u.Login, "N4Prof%"))
            .OrderBy(u => u.UserId)
            .Select(u => new LookupItem(
                u.UserId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                (u.FirstName ?? u.UserId.ToString(System.Globalization.CultureInfo.InvariantCulture)).Trim()))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("admin-logins")]
    public async Task<ActionResult<IEnumerable<string>>> GetAdminLogins([FromQuery] string? q)
    {
        // A null q becomes empty. An empty or whitespace-only query skips the prefix filter and
        // raises the cap from 25 to 200.
        var query = (q ?? "").Trim();

        var usersQuery = _context.WellavioUsers
            .AsNoTracking()
            .Where(u => u.Login != null && u.Login != "" && u.AccessLevelId == AccessLevels.SUPER_ADMIN);

        if (!string.IsNullOrWhiteSpace(query))
        {
            // This is a prefix match: q "adm" matches logins beginning with "adm".
            usersQuery = usersQuery.Where(u => EF.Functions.Like(u.Login!, query + "%"));
        }

        // Excludes user type ids whose second-to-last character is 6.
        var raw = await usersQuery
            .Where(u => u.UserTypeId != null && u.UserTypeId != "" && u.UserTypeId.Length >= 2 &&
                        u.UserTypeId.Substring(u.UserTypeId.Length - 2, 1) != "6")
            .Select(u => u.Login!)
            .Distinct()
            .OrderBy(x => x)
            .Take(string.IsNullOrWhiteSpace(query) ? 200 : 25)
            .ToListAsync();

        // raw holds distinct, sorted logins from super-admin users whose UserTypeId has at least
        // two characters. The second-to-last character must not be "6": "A61" is excluded, "16" is
        // kept, and a one-character id is dropped by the length check.
        return Ok(raw);
    }

    [HttpGet("projects")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetProjects()
    {
        // Ids of zero or below are dropped, and a null DisplayOnly counts as not display-only. The
        // label falls back to the id when ProjectName is null.
        var list = await _context.WellavioProjects
            .AsNoTracking()
            .Where(p => p.Id > 0 && (p.DisplayOnly == null || p.DisplayOnly == false))
            .OrderBy(p => p.ProjectName)
            .Select(p => new LookupItem(p.Id.ToString(), p.ProjectName ?? p.Id.ToString()))
            .ToListAsync();
        return Ok(list);
    }

    [HttpGet("prospect-email-templates")]
    public async Task<ActionResult<IEnumerable<LookupItem>>> GetProspectEmailTemplates()
    {
        // Keeps type-2 emails that have a MailId and a Hide of null or 0. The value is the MailId,
        // and the label joins MailId and Title with a dot: MailId 12 with Title "Welcome" gives
        // "12.Welcome", while a null or empty Title gives just "12".
        var list = await _context.WellavioEmails
            .AsNoTracking()
            .Where(e => e.Type == 2 && e.MailId != null && (e.Hide == null || e.Hide == 0))
            .OrderBy(e => e.MailId)
            .ThenBy(e => e.Title)
            .Select(e => new LookupItem(
                e.MailId!.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                e.Title == null || e.Title == ""
                    ? e.MailId!.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : e.MailId!.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." + e.Title))
            .ToListAsync();
        return Ok(list);
    }

    /// <summary>
    /// Value is the key the client sends back and Label is the text it shows; both are filled by
    /// every action that returns this type.
    /// </summary>
    public record LookupItem(string Value, string Label);
    public record LookupItemWithDescription(string Value, string Label, string? Description);
}
