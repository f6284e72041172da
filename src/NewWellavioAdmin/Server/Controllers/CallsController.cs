/*
 * Serves super-admin staff with a filtered, sorted list of phone call records, and lets a fixed
 * set of callers queue feedback rows against chosen calls. Both endpoints first pass the same
 * claim check, IsAllowedForViewCalls. GetCalls builds one EF Core query by stacking optional Where
 * clauses, then orders, limits and projects it into CallRowDto. SendFeedback loads the chosen
 * calls and any active feedback on them, builds new feedback rows for the calls that qualify, and
 * saves them with one SaveChangesAsync call. The search mode, full-text or substring, is read from
 * configuration when the controller is constructed.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using NewWellavioAdmin.Server.Common;
using NewWellavioAdmin.Server.Models;
using System.Security.Claims;

namespace NewWellavioAdmin.Server.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    [Authorize]
    public class CallsController : ControllerBase
    {
        private readonly CrmDbContext _context;
        private readonly bool _useFullText;

        public CallsController(CrmDbContext context, IConfiguration configuration)
        {
            _context = context;
            // A missing Search:UseFullText setting reads as false, so keyword search falls back to
            // substring matching.
            _useFullText = configuration.GetValue<bool>("Search:UseFullText");
        }

        /// <summary>
        /// Reads the caller id from the "sub" claim, falling back to NameIdentifier, and returns
        /// true only when it parses to a positive integer.
        /// </summary>
        private bool TryGetCallerUserId(out int userId)
        {
            userId = 0;
            var s = User.FindFirstValue("sub")
                  ?? User.FindFirstValue(ClaimTypes.NameIdentifier);
            return int.TryParse(s, out userId) && userId > 0;
        }
        /// <summary>
        /// Both claims must hold: isAdmin equal to "true" in any letter case, and accessLevelId
        /// equal to AccessLevels.SUPER_ADMIN. A missing or non-numeric level parses to 0 before the
        /// comparison.
        /// </summary>
        private bool IsAllowedForViewCalls()
        {
            var isAdmin = User.FindFirstValue("isAdmin") ?? "";
            if (!string.Equals(isAdmin, "true", StringComparison.OrdinalIgnoreCase))
                return false;
            var lvl = User.FindFirstValue("accessLevelId") ?? "";
            int.TryParse(lvl, out var lv);
            return lv == AccessLevels.SUPER_ADMIN;
        }

        /// <summary>
        /// UserLogin and AdminLogin are filled in the projection from the User and Admin
        /// navigations, not stored on the call row.
        /// </summary>
        public record CallRowDto(
            int Id,
            DateTime? TheDate,
            string? Phone,
            int? UserId,
            string? UserLogin,
            int? AdminId,
            string? AdminLogin,
            string? Comments,
            int? MinWaiting,
            int? DepartmentCode,
            int? Tsid,
            string? RecordingFile,
            string? TelegramLink,
            int? ProspectId,
            int? ActionId);

        // GET /api/calls?from=..&to=..&phone=..&userId=..&userLogin=..&adminLogin=..&prospectId=..&hideSystemData=..&orderAsc=..&search=..&take=..
        [HttpGet]
        public async Task<ActionResult<IEnumerable<CallRowDto>>> GetCalls(
            [FromQuery] DateTime? from,
            [FromQuery] DateTime? to,
            [FromQuery] string? phone,
            [FromQuery] int? userId,
            [FromQuery] string? userLogin,
            [FromQuery] string? adminLogin,
            [FromQuery] int? prospectId,
            [FromQuery] bool? hideSystemData,
            [FromQuery] bool? orderAsc,
            [FromQuery] string? search,
            [FromQuery] int? take)
        {
            if (!IsAllowedForViewCalls())
                return Forbid();

            var query = from c in _context.WellavioPhoneCalls
                        select c;

            var phoneTrimmed = phone?.Trim();
            // An empty or whitespace-only phone adds no filter. Any other value is a substring
            // match, so "555" matches every number that contains it.
            if (!string.IsNullOrEmpty(phoneTrimmed))
                query = query.Where(c => c.Phone.Contains(phoneTrimmed));

            // Filter by from-date.
            if (from.HasValue)
            {
                // Dropping the time means a from of 14:30 still includes calls made earlier that
                // same day.
                var fromDate = from.Value.Date;
                query = query.Where(c => c.Thedate >= fromDate);
            }

            // Filter by to-date: inclusive of the full calendar day.
            if (to.HasValue)
            {
                // A to of 09:00 on some day becomes midnight of the next day, and the strict <
                // then keeps every call from that day.
                var toExclusive = to.Value.Date.AddDays(1);
                query = query.Where(c => c.Thedate < toExclusive);
            }

            // Hide calls carrying a non-empty system message.
            if (hideSystemData ?? false)
            {
                // Null and the empty string both count as having no system message.
                query = query.Where(c => c.WellavioMessage == null || c.WellavioMessage == "");
            }

            // Zero or negative ids are treated as no filter rather than matching nothing.
            if (prospectId.HasValue && prospectId.Value > 0)
                query = query.Where(c => c.ProspectId == prospectId.Value);
            if (userId.HasValue && userId.Value > 0)
                query = query.Where(c => c.UserId == userId.Value);

            // Semicolon-separated keywords; every keyword must match.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // For example, "a; ;b" yields the keywords a and b, because blank pieces are
                // dropped.
                var keywords = search.Split(';')
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrEmpty(s))
                    .ToArray();

                // Each keyword adds its own Where, so keywords combine with AND, while the columns
                // inside one keyword combine with OR.
                foreach (var keyword in keywords)
                {
                    if (_useFullText)
                    {
                        // Wraps the keyword as a quoted phrase for the full-text predicate and
                        // doubles any inner quotes: my"term becomes "my""term". The phone column
                        // is still matched by plain substring.
                        var condition = "\"" + keyword.Replace("\"", "\"\"") + "\"";
                        query = query.Where(c => EF.Functions.Contains(c.Comments, condition)
                            || c.Phone.Contains(keyword));
                    }
                    else
                    {
                        // Without full-text, a keyword also matches the linked user's login, which
                        // the full-text branch does not search.
                        query = query.Where(c => c.Comments.Contains(keyword)
                            || c.Phone.Contains(keyword)
                            || c.User.Login.Contains(keyword));
                    }
                }
            }

            // Default = newest first.
            var asc = orderAsc ?? false;

            // Filters come before ordering and Take, so the limit applies to the filtered, sorted
            // set. A null take gives 500 rows; take has no upper bound.
            var callsMapped = await (asc
                ? query.OrderBy(c => c.Thedate)
                : query.OrderByDescending(c => c.Thedate))
                .Take(take ?? 500)
                .Select(c => new CallRowDto(
                    c.Id,
                    c.Thedate,
                    c.Phone,
                    c.UserId,
                    c.User.Login,
                    c.AdminId,
                    c.Admin.Login,
                    c.Comments,
                    c.MinWaiting,
                    c.DepartmentCode,
                    c.Tsid,
                    c.RecordingFile,
                    c.TelegramLink,
                    c.ProspectId,
                    c.ActionId))
                .ToListAsync();
            return Ok(callsMapped);
        }

        /// <summary>
        /// CallIds may be null or hold duplicates and non-positive ids; SendFeedback filters these
        /// out before using them.
        /// </summary>
        public record SendFeedbackRequest(List<int> CallIds, string? Message, int? ScriptId);

        // POST /api/calls/feedback — queues a feedback row for each selected call.
        //   - Admin-gated, then restricted to a whitelist of user ids.
        //   - ScriptId defaults to 1; Thedate = now; Status = 1.
        //   - Calls already flagged with an active feedback row are skipped.
        [HttpPost("feedback")]
        public async Task<IActionResult> SendFeedback([FromBody] SendFeedbackRequest request)
        {
            if (!IsAllowedForViewCalls())
                return Forbid();

            // NameIdentifier is read before "sub" here, the reverse of the order in
            // TryGetCallerUserId.
            var callerIdClaim = User.FindFirstValue(ClaimTypes.NameIdentifier)
                ?? User.FindFirstValue("sub");
            // An absent or non-numeric claim leaves callerId at 0. The set below does not contain
            // 0, so such a request is forbidden.
            _ = int.TryParse(callerIdClaim, out var callerId);
            if (!new HashSet<int> { 43175, 607, 117, 11855, 13027, 46376, 35441 }.Contains(callerId))
                return Forbid();

            // For example, [3, 3, 0, 7] becomes [3, 7].
            var callIds = (request.CallIds ?? new List<int>()).Where(id => id > 0).Distinct().ToList();
            if (callIds.Count == 0)
                return BadRequest(new { message = "לא נבחרו שיחות" });

            var scriptId = request.ScriptId ?? 1;
            var message = (request.Message ?? "").Trim();
            // Messages longer than 4000 characters are cut to their first 4000.
            if (message.Length > 4000) message = message.Substring(0, 4000);

            // Ids with no matching call produce no row here, and they are later counted as
            // skipped.
            var rows = await _context.WellavioPhoneCalls.AsNoTracking()
                .Where(c => callIds.Contains(c.Id))
                .Select(c => new { c.Id, c.UserId, c.AdminId })
                .ToListAsync();

            // Duplicate-protection — already-flagged rows skipped.
            var flagged = await _context.WellavioFeedBacks.AsNoTracking()
                .Where(f => f.PhoneCalliD != null && callIds.Contains(f.PhoneCalliD!.Value) && f.Status == 1)
                .Select(f => f.PhoneCalliD!.Value)
                .ToListAsync();
            // A set gives a constant-time lookup for each call in the loop.
            var flaggedSet = flagged.ToHashSet();

            // One local timestamp is shared by every row inserted in this request.
            var now = DateTime.Now;
            var toInsert = new List<WellavioFeedBack>();
            foreach (var r in rows)
            {
                if (flaggedSet.Contains(r.Id)) continue;
                // Rows without a user or an admin are skipped.
                if (r.UserId is null or <= 0) continue;
                if (r.AdminId is null or <= 0) continue;
                // The caller id is always written to UserComments: on its own when the message is
                // blank, otherwise on a new line after the message.
                toInsert.Add(new WellavioFeedBack
                {
                    AdminId = r.AdminId,
                    UserId = r.UserId,
                    ScriptId = scriptId,
                    Thedate = now,
                    PhoneCalliD = r.Id,
                    Status = 1,
                    UserComments = string.IsNullOrWhiteSpace(message)
                        ? $"sentBy={callerId}"
                        : $"{message}\n(sentBy={callerId})",
                });
            }

            // Nothing is saved, and every requested id counts as skipped.
            if (toInsert.Count == 0)
                return Ok(new { sent = 0, skipped = callIds.Count });

            await _context.WellavioFeedBacks.AddRangeAsync(toInsert);
            await _context.SaveChangesAsync();
            // Skipped counts missing calls, calls already flagged, and calls without a user or
            // admin. With 5 ids of which 1 is missing and 1 is flagged, sent is 3 and skipped is
            // 2.
            return Ok(new { sent = toInsert.Count, skipped = callIds.Count - toInsert.Count });
        }
    }
}
