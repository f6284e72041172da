/*
 * Runs an authenticated attendance clock over HTTP. Start opens a session row in WellavioEmployees
 * for a chosen project, and End closes the caller's open row. Read endpoints list projects, the
 * caller's last project, everyone currently clocked in, and one month's or one day's sessions,
 * with month and day also available as UTF-8 CSV downloads. The caller's id comes from token
 * claims through TryGetUserId, and the month, day, export and edit endpoints check access through
 * IsSelfOrAdmin. Sessions on project 17 also add or close rows in WellavioPendingSitesQueues, so
 * that queue depends on Start and End running in pairs.
 */
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Server.Controllers;

/// <summary>
/// Class-level [Authorize] means every action needs an authenticated caller; admin rights are
/// decided per action from the isAdmin claim.
/// </summary>
[ApiController]
[Route("api/[controller]")]
[Authorize]
public class AttendanceController : ControllerBase
{
    /// <summary>
    /// One context is shared by all actions of the request; tracked changes reach the database only
    /// when SaveChangesAsync runs.
    /// </summary>
    private readonly CrmDbContext _context;

    public AttendanceController(CrmDbContext context)
    {
        _context = context;
    }

    [HttpGet("projects")]
    public async Task<ActionResult<IEnumerable<ProjectItem>>> GetProjects()
    {
        // The != true test hides only projects flagged true, so null and false both pass. A
        // project with no name falls back to its id as text, so id 5 is listed as "5".
        var rows = await _context.WellavioProjects
            .AsNoTracking()
            .Where(p => p.DisplayOnly != true)
            .OrderBy(p => p.ProjectName)
            .Select(p => new ProjectItem(p.Id, p.ProjectName ?? p.Id.ToString()))
            .ToListAsync();

        return Ok(rows);
    }

    [HttpGet("last-project")]
    public async Task<ActionResult<LastProjectDto>> GetLastProject()
    {
        if (!TryGetUserId(out var userId))
            return Unauthorized(new { message = "Missing/invalid user id claim" });

        // Takes the caller's newest session by Id that has a nonzero project. It looks up the name
        // with a correlated subquery, so one query returns both fields. A missing project row
        // gives a null name.
        var last = await _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.UserId == userId && e.Project != null && e.Project != 0)
            .OrderByDescending(e => e.Id)
            .Select(e => new LastProjectDto(
                e.Project,
                _context.WellavioProjects
                    .Where(p => p.Id == e.Project)
                    .Select(p => p.ProjectName)
                    .FirstOrDefault()))
            .FirstOrDefaultAsync();

        // With no earlier session the reply is an object with both fields null, not a 404, so
        // clients always get the same shape.
        return Ok(last ?? new LastProjectDto(null, null));
    }

    [HttpPost("start")]
    public async Task<IActionResult> Start([FromBody] StartAttendanceRequest request)
    {
        if (!TryGetUserId(out var userId))
            return Unauthorized(new { message = "Missing/invalid user id claim" });

        // Zero or negative project ids are rejected before any database work.
        if (request.ProjectId <= 0)
            return BadRequest(new { message = "חובה לבחור פרויקט" });

        // For project 17 the login from the token must be at most 8 characters. A missing or blank
        // login passes this check.
        if (request.ProjectId == 17)
        {
            var loginForQueue = TryGetLogin();
            if (!string.IsNullOrWhiteSpace(loginForQueue) && loginForQueue.Length > 8)
                return BadRequest(new { message = "שם המשתמש של המנהל ארוך מדיי, יש לקצר בניהול משתמשים לשם משתמש עד 8 תוים" });
        }

        // Only one open session (EndTime null) per user is allowed, which lets End treat a single
        // open row as the session to close.
        var hasOpenSession = await _context.WellavioEmployees
            .AnyAsync(e => e.UserId == userId && e.EndTime == null);
        if (hasOpenSession)
            return BadRequest(new { message = "יש לבצע קודם יציאה מהכניסה הקודמת למערכת" });

        // Server local time, not UTC, is stored. The same value also feeds the Friday flag, so the
        // two always agree.
        var now = DateTime.Now;
        var isFriday = IsFridayLikeLegacy(now) ? 1 : 0;
        // The remote address may be null and is then stored as null.
        var ip = HttpContext.Connection.RemoteIpAddress?.ToString();

        var row = new WellavioEmployee
        {
            UserId = userId,
            StartTime = now,
            EndTime = null,
            Ipaddress = ip,
            EndIpAddress = null,
            IsFriday = isFriday,
            Project = request.ProjectId,
            StartTimeChanged = 0,
            EndTimeChanged = 0
        };

        // The session and, for project 17, the queue entry are only added here. The single
        // SaveChangesAsync below writes them together.
        _context.WellavioEmployees.Add(row);

        if (request.ProjectId == 17)
        {
            _context.WellavioPendingSitesQueues.Add(new WellavioPendingSitesQueue
            {
                AdminId = userId,
                PendingSiteId = null,
                TheDate = now,
                Waiting = 1
            });
        }

        await _context.SaveChangesAsync();
        // row.Id is filled in by the database during the save, so it is read only after
        // SaveChangesAsync.
        return Ok(new { id = row.Id });
    }

    [HttpGet("now")]
    public async Task<ActionResult<IEnumerable<NowAttendanceRowDto>>> GetNowAttendance()
    {
        // Lists every user's open session, oldest start first. Login is sent as an empty string.
        // StartTime! relies on open rows having a start time, which Start sets on every row it
        // creates.
        var rows = await _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.EndTime == null)
            .OrderBy(e => e.StartTime)
            .Select(e => new NowAttendanceRowDto(
                e.UserId,
                "",
                e.StartTime!.Value,
                e.Project,
                _context.WellavioProjects
                    .Where(p => p.Id == e.Project)
                    .Select(p => p.ProjectName)
                    .FirstOrDefault(),
                e.StartTimeChanged))
            .ToListAsync();

        return Ok(rows);
    }

    [HttpPost("end")]
    public async Task<IActionResult> End()
    {
        if (!TryGetUserId(out var userId))
            return Unauthorized(new { message = "Missing/invalid user id claim" });

        var ip = HttpContext.Connection.RemoteIpAddress?.ToString();
        // If a user has several open rows, only the one started last is closed.
        var row = await _context.WellavioEmployees
            .Where(e => e.UserId == userId && e.EndTime == null)
            .OrderByDescending(e => e.StartTime)
            .FirstOrDefaultAsync();

        if (row == null)
            return BadRequest(new { message = "אין כניסה פתוחה לסגירה" });

        // Closing a project-17 session sets every waiting (Waiting 1) queue row of this admin to 0
        // and restamps TheDate, whether or not this session created it.
        if (row.Project == 17)
        {
            var queueRows = await _context.WellavioPendingSitesQueues
                .Where(x => x.AdminId == userId && x.Waiting == 1)
                .ToListAsync();
            foreach (var q in queueRows)
            {
                q.Waiting = 0;
                q.TheDate = DateTime.Now;
            }
        }

        row.EndTime = DateTime.Now;
        row.EndIpAddress = ip;
        // One save commits the queue updates and the session close together.
        await _context.SaveChangesAsync();
        return Ok(new { id = row.Id });
    }

    [HttpGet]
    public async Task<ActionResult<IEnumerable<AttendanceRowDto>>> GetAttendance([FromQuery] int year, [FromQuery] int month, [FromQuery] int? userId, [FromQuery] string? login)
    {
        // The target user is picked in this order: login, then userId, then the caller's own
        // claim. For example, ?login=x&userId=9 uses the login and ignores 9.
        int resolvedUserId;
        if (!string.IsNullOrWhiteSpace(login))
        {
            var byLogin = await ResolveUserIdByLogin(login);
            if (byLogin == null)
                return NotFound(new { message = "עובד לא קיים" });
            resolvedUserId = byLogin.Value;
        }
        else if (userId != null)
        {
            resolvedUserId = userId.Value;
        }
        else if (!TryGetUserId(out resolvedUserId))
        {
            return Unauthorized(new { message = "Missing/invalid user id claim" });
        }

        if (!IsSelfOrAdmin(resolvedUserId))
            return Forbid();

        // Range checks run after the permission check, so an unauthorized caller gets 403 before
        // any 400.
        if (year < 1900 || year > 3000 || month < 1 || month > 12)
            return BadRequest(new { message = "year/month לא תקין" });

        // A session belongs to the month it started in, even if it ends in the next month. Login
        // and ProjectName are left null. Duration is in whole minutes, cut down by the int cast:
        // 08:00:00 to 09:30:59 is 90.98 minutes and becomes 90. Negative spans are clamped to 0,
        // and open sessions show 0.
        var rows = await _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.UserId == resolvedUserId && e.StartTime != null && e.StartTime.Value.Year == year && e.StartTime.Value.Month == month)
            .OrderBy(e => e.StartTime)
            .Select(e => new AttendanceRowDto(
                e.Id,
                e.UserId,
                null,
                e.StartTime,
                e.EndTime,
                e.Ipaddress,
                e.EndIpAddress,
                e.Project,
                null,
                e.IsFriday,
                e.StartTimeChanged,
                e.EndTimeChanged,
                e.StartTime != null && e.EndTime != null
                    ? (int)Math.Max(0, (e.EndTime.Value - e.StartTime.Value).TotalMinutes)
                    : 0))
            .ToListAsync();

        return Ok(rows);
    }

    [HttpGet("export")]
    public async Task<IActionResult> ExportCsv([FromQuery] int? year, [FromQuery] int? month, [FromQuery] string? date, [FromQuery] int? userId, [FromQuery] string? login)
    {
        // The target user is resolved in the same order as GetAttendance: login, then userId, then
        // own claim.
        int resolvedUserId;
        if (!string.IsNullOrWhiteSpace(login))
        {
            var byLogin = await ResolveUserIdByLogin(login);
            if (byLogin == null)
                return NotFound("עובד לא קיים");
            resolvedUserId = byLogin.Value;
        }
        else if (userId != null)
        {
            resolvedUserId = userId.Value;
        }
        else if (!TryGetUserId(out resolvedUserId))
        {
            return Unauthorized("Missing/invalid user id claim");
        }

        if (!IsSelfOrAdmin(resolvedUserId))
            return Forbid();

        // A non-blank date selects one day and takes priority over year/month; otherwise a whole
        // month is used. The upper bound is exclusive, so month 12 ends at the first of January of
        // the next year.
        DateTime? rangeStart = null;
        DateTime? rangeEnd = null;

        if (!string.IsNullOrWhiteSpace(date))
        {
            // DateOnly.TryParse uses the server's current culture, so the accepted date formats
            // depend on it.
            if (!DateOnly.TryParse(date, out var day))
                return BadRequest("date לא תקין");
            var dayStart = day.ToDateTime(TimeOnly.MinValue);
            rangeStart = dayStart;
            rangeEnd = dayStart.AddDays(1);
        }
        else
        {
            if (year == null || month == null || year < 1900 || year > 3000 || month < 1 || month > 12)
                return BadRequest("year/month לא תקין");
            rangeStart = new DateTime(year.Value, month.Value, 1);
            rangeEnd = rangeStart.Value.AddMonths(1);
        }

        // Both branches above assign the two bounds before this point. The comparisons form a
        // half-open range on StartTime.
        var query = _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.StartTime != null && e.StartTime.Value >= rangeStart!.Value && e.StartTime.Value < rangeEnd!.Value);
        query = query.Where(e => e.UserId == resolvedUserId);

        var rows = await query
            .OrderBy(e => e.StartTime)
            .Select(e => new AttendanceExportRow(
                e.Id,
                e.UserId,
                e.StartTime,
                e.EndTime,
                e.Ipaddress,
                e.EndIpAddress,
                e.Project,
                _context.WellavioProjects
                    .Where(p => p.Id == e.Project)
                    .Select(p => p.ProjectName)
                    .FirstOrDefault(),
                e.IsFriday,
                e.StartTime != null && e.EndTime != null
                    ? (int)Math.Max(0, (e.EndTime.Value - e.StartTime.Value).TotalMinutes)
                    : 0))
            .ToListAsync();

        var csv = new StringBuilder();
        // The header order must match the order of the values in the Join below.
        csv.AppendLine("id,userId,startTime,endTime,ipaddress,endIpAddress,project,projectName,isFriday,durationHHMM");
        foreach (var r in rows)
        {
            // Ids and numbers are written raw. Text and time fields pass through CsvEscape, so a
            // null time becomes an empty cell.
            csv.AppendLine(string.Join(",",
                r.Id,
                r.UserId,
                CsvEscape(r.StartTime?.ToString("yyyy-MM-dd HH:mm:ss")),
                CsvEscape(r.EndTime?.ToString("yyyy-MM-dd HH:mm:ss")),
                CsvEscape(r.Ipaddress),
                CsvEscape(r.EndIpAddress),
                r.Project,
                CsvEscape(r.ProjectName),
                r.IsFriday,
                MakeHHMM(r.DurationMinutes)));
        }

        // A byte-order mark is prepended so spreadsheet readers detect the UTF-8 text. The builder
        // is turned into a string by the concatenation.
        return File(Encoding.UTF8.GetBytes("\uFEFF" + csv), "text/csv; charset=utf-8", "attendance.csv");
    }

    [HttpGet("export-day")]
    public async Task<IActionResult> ExportDayCsv([FromQuery] string date, [FromQuery] int? userId, [FromQuery] string? login)
    {
        // The date is parsed before the user is resolved, so a bad date returns 400 even for an
        // unknown login.
        if (!DateOnly.TryParse(date, out var day))
            return BadRequest("date לא תקין");

        int? resolvedUserId;
        if (!string.IsNullOrWhiteSpace(login))
        {
            resolvedUserId = await ResolveUserIdByLogin(login);
            if (resolvedUserId == null)
                return NotFound("עובד לא קיים");
        }
        else
        {
            // With no login and no userId, resolvedUserId stays null. IsSelfOrAdmin accepts that
            // only for admins, and the query below then returns every user's rows for the day.
            resolvedUserId = userId;
        }

        if (!IsSelfOrAdmin(resolvedUserId))
            return Forbid();

        var dayStart = day.ToDateTime(TimeOnly.MinValue);
        var nextDay = dayStart.AddDays(1);
        var query = _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.StartTime != null && e.StartTime.Value >= dayStart && e.StartTime.Value < nextDay);
        if (resolvedUserId != null)
            query = query.Where(e => e.UserId == resolvedUserId.Value);

        // Login is projected as null, so the login column of the CSV is always empty.
        var rows = await query.OrderBy(e => e.StartTime)
            .Select(e => new AttendanceDayExportRow(
                e.Id,
                e.UserId,
                null,
                e.StartTime,
                e.EndTime,
                e.Ipaddress,
                e.EndIpAddress,
                e.Project,
                _context.WellavioProjects
                    .Where(p => p.Id == e.Project)
                    .Select(p => p.ProjectName)
                    .FirstOrDefault(),
                e.IsFriday,
                e.StartTime != null && e.EndTime != null
                    ? (int)Math.Max(0, (e.EndTime.Value - e.StartTime.Value).TotalMinutes)
                    : 0))
            .ToListAsync();

        var csv = new StringBuilder();
        csv.AppendLine("id,userId,login,startTime,endTime,ipaddress,endIpAddress,project,projectName,isFriday,durationHHMM");
        foreach (var r in rows)
        {
            csv.AppendLine(string.Join(",",
                r.Id,
                r.UserId,
                CsvEscape(r.Login),
                CsvEscape(r.StartTime?.ToString("yyyy-MM-dd HH:mm:ss")),
                CsvEscape(r.EndTime?.ToString("yyyy-MM-dd HH:mm:ss")),
                CsvEscape(r.Ipaddress),
                CsvEscape(r.EndIpAddress),
                r.Project,
                CsvEscape(r.ProjectName),
                r.IsFriday,
                MakeHHMM(r.DurationMinutes)));
        }

        // The file name carries the day, for example attendance-20240105.csv for that date.
        return File(Encoding.UTF8.GetBytes("\uFEFF" + csv), "text/csv; charset=utf-8", $"attendance-{day:yyyyMMdd}.csv");
    }

    [HttpGet("day")]
    public async Task<ActionResult<IEnumerable<AttendanceRowDto>>> GetAttendanceByDay([FromQuery] string date, [FromQuery] int? userId, [FromQuery] string? login)
    {
        // Same resolution and filtering as ExportDayCsv, but the rows are returned as JSON with
        // change flags and without project names.
        if (!DateOnly.TryParse(date, out var day))
            return BadRequest(new { message = "date לא תקין" });

        int? resolvedUserId;
        if (!string.IsNullOrWhiteSpace(login))
        {
            resolvedUserId = await ResolveUserIdByLogin(login);
            if (resolvedUserId == null)
                return NotFound(new { message = "עובד לא קיים" });
        }
        else
        {
            resolvedUserId = userId;
        }

        if (!IsSelfOrAdmin(resolvedUserId))
            return Forbid();

        var dayStart = day.ToDateTime(TimeOnly.MinValue);
        var nextDay = dayStart.AddDays(1);

        var query = _context.WellavioEmployees
            .AsNoTracking()
            .Where(e => e.StartTime != null && e.StartTime.Value >= dayStart && e.StartTime.Value < nextDay);
        if (resolvedUserId != null)
            query = query.Where(e => e.UserId == resolvedUserId.Value);

        var rows = await query.OrderBy(e => e.StartTime)
            .Select(e => new AttendanceRowDto(
                e.Id,
                e.UserId,
                null,
                e.StartTime,
                e.EndTime,
                e.Ipaddress,
                e.EndIpAddress,
                e.Project,
                null,
                e.IsFriday,
                e.StartTimeChanged,
                e.EndTimeChanged,
                e.StartTime != null && e.EndTime != null
                    ? (int)Math.Max(0, (e.EndTime.Value - e.StartTime.Value).TotalMinutes)
                    : 0))
            .ToListAsync();

        return Ok(rows);
    }

    [HttpPatch("{id:int}")]
    public async Task<IActionResult> UpdateAttendance(int id, [FromBody] UpdateAttendanceRequest request)
    {
        // The row is loaded with tracking on, so the assignments below are saved by
        // SaveChangesAsync.
        var row = await _context.WellavioEmployees.FirstOrDefaultAsync(e => e.Id == id);
        if (row == null)
            return NotFound();

        // Permission is checked against the owner of the stored row, not against any id sent by
        // the caller.
        if (!IsSelfOrAdmin(row.UserId))
            return Forbid();

        // Every field is optional; a null field leaves the stored value as it is.
        if (request.Project != null)
            row.Project = request.Project.Value;

        if (request.StartTime != null)
        {
            row.StartTime = request.StartTime.Value;
            // The change flag is set even if the new time equals the old one, and nothing here
            // resets it to 0.
            row.StartTimeChanged = 1;
        }

        if (request.EndTime != null)
        {
            row.EndTime = request.EndTime.Value;
            row.EndTimeChanged = 1;
        }

        await _context.SaveChangesAsync();
        return NoContent();
    }

    private bool TryGetUserId(out int userId)
    {
        userId = 0;
        // The first claim that exists wins even if it is not numeric. For example, sub="abc" fails
        // without trying NameIdentifier. Zero and negative ids also count as invalid.
        var raw = User.FindFirstValue("sub")
                  ?? User.FindFirstValue(ClaimTypes.NameIdentifier)
                  ?? User.FindFirstValue("unique_name");
        return int.TryParse(raw, out userId) && userId > 0;
    }

    private bool IsAdmin()
    {
        // Only the text "true", in any letter case, makes an admin; a missing claim means not an
        // admin.
        var isAdmin = User.FindFirstValue("isAdmin");
        return string.Equals(isAdmin, "true", StringComparison.OrdinalIgnoreCase);
    }

    // Another employee's rows, or every employee's (a null user id), are for admins only.
    private bool IsSelfOrAdmin(int? userId)
    {
        // A caller without a valid id claim passes only as an admin.
        return IsAdmin() || (TryGetUserId(out var self) && userId == self);
    }

    private string? TryGetLogin()
    {
        // Returns unique_name first, then the standard name claim, or null if neither is present.
        return User.FindFirstValue("unique_name")
               ?? User.FindFirstValue("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name");
    }

    /// <summary>
    /// Returns null for a blank login or an unknown login; the callers turn null into 404. The
    /// login is matched by equality in the database after trimming.
    /// </summary>
    private async Task<int?> ResolveUserIdByLogin(string login)
    {
        var normalized = login.Trim();
        if (string.IsNullOrWhiteSpace(normalized))
            return null;
        return await _context.WellavioUsers.AsNoTracking()
            .Where(u => u.Login == normalized)
            .Select(u => (int?)u.UserId)
            .FirstOrDefaultAsync();
    }

    /// <summary>
    /// True on Friday, on Saturday, and on Sunday before 06:00. For example, Sunday 05:59 gives
    /// true and Sunday 06:00 gives false.
    /// </summary>
    private static bool IsFridayLikeLegacy(DateTime now)
    {
        return now.DayOfWeek == DayOfWeek.Friday
               || now.DayOfWeek == DayOfWeek.Saturday
               || (now.DayOfWeek == DayOfWeek.Sunday && now.Hour < 6);
    }

    /// <summary>
    /// Null and empty both give an empty cell. Quotes are added only when the value holds a comma,
    /// a quote, CR or LF, and inner quotes are doubled, so a"b becomes "a""b".
    /// </summary>
    private static string CsvEscape(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return "";
        var needsQuotes = value.Contains(',') || value.Contains('"') || value.Contains('\n') || value.Contains('\r');
        if (!needsQuotes)
            return value;
        return "\"" + value.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>
    /// Hours are not capped at 24: 135 gives 2:15, 5 gives 0:05, and 1500 gives 25:00. A negative
    /// input is clamped to 0:00.
    /// </summary>
    private static string MakeHHMM(int minutes)
    {
        var safe = Math.Max(0, minutes);
        var h = safe / 60;
        var m = safe % 60;
        return $"{h}:{m:00}";
    }

    public record ProjectItem(int Id, string Name);
    public record LastProjectDto(int? ProjectId, string? ProjectName);
    /// <summary>
    /// Both endpoints that build this record leave Login and ProjectName null.
    /// </summary>
    public record AttendanceRowDto(
        int Id,
        int UserId,
        string? Login,
        DateTime? StartTime,
        DateTime? EndTime,
        string? Ipaddress,
        string? EndIpAddress,
        int? Project,
        string? ProjectName,
        int IsFriday,
        int StartTimeChanged,
        int EndTimeChanged,
        int DurationMinutes);
    /// <summary>
    /// Login is always the empty string in GetNowAttendance.
    /// </summary>
    public record NowAttendanceRowDto(
        int UserId,
        string Login,
        DateTime StartTime,
        int? Project,
        string? ProjectName,
        int StartTimeChanged);
    public record StartAttendanceRequest(int ProjectId);
    /// <summary>
    /// A null field means that value is left unchanged by UpdateAttendance.
    /// </summary>
    public record UpdateAttendanceRequest(DateTime? StartTime, DateTime? EndTime, int? Project);
    public record AttendanceExportRow(
        int Id,
        int UserId,
        DateTime? StartTime,
        DateTime? EndTime,
        string? Ipaddress,
        string? EndIpAddress,
        int? Project,
        string? ProjectName,
        int IsFriday,
        int DurationMinutes);
    /// <summary>
    /// Login is always null here, so the CSV login cell stays empty.
    /// </summary>
    public record AttendanceDayExportRow(
        int Id,
        int UserId,
        string? Login,
        DateTime? StartTime,
        DateTime? EndTime,
        string? Ipaddress,
        string? EndIpAddress,
        int? Project,
        string? ProjectName,
        int IsFriday,
        int DurationMinutes);
}
