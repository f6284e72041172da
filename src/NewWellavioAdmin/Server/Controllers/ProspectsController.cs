/*
 * Serves an authorized JSON API over prospect records held in an EF Core context, together with
 * their linked users, projects and log rows. The list endpoint and the CSV export build the same
 * kind of query: a callback-date window, department and status filters, a left join to users,
 * optional VIP and text filters, and a left join to projects for the department name. Both then
 * sort by a chosen key, using Id to break ties. The details, logs and update endpoints work on one
 * prospect by id, and the update saves first and then calls the details action to return what was
 * stored. The bulk close endpoint reads the caller's id from token claims, sets status 2 on the
 * chosen prospects, and adds one ActionLogger entry per prospect in a second save.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using NewWellavioAdmin.Server.Common;
using NewWellavioAdmin.Server.Models;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;

namespace NewWellavioAdmin.Server.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller, and the [controller] token puts all routes under
    /// api/Prospects.
    /// </summary>
    [ApiController]
    [Route("api/[controller]")]
    [Authorize]
    public class ProspectsController : ControllerBase
    {
        /// <summary>
        /// All queries are composed as IQueryable and run as SQL, so each filter lambda below must
        /// be translatable by EF Core.
        /// </summary>
        private readonly CrmDbContext _context;
        /// <summary>
        /// Only CloseProspects uses this; the entries it builds are added to WellavioLogs and saved
        /// through _context.
        /// </summary>
        private readonly ActionLogger _actionLogger;

        /// <summary>
        /// Both dependencies are supplied by ASP.NET Core dependency injection for each controller
        /// instance.
        /// </summary>
        public ProspectsController(CrmDbContext context, ActionLogger actionLogger)
        {
            _context = context;
            _actionLogger = actionLogger;
        }

        // --- לוח פניות (Prospects list) ---
        // Returns paged prospects with user info and filters by status/department/search/settings.
        // Matches CRM behavior: exclude status=2 when status==4.
        [HttpGet]
        public async Task<ActionResult<PagedResponse<ProspectRowDto>>> GetProspects(
            [FromQuery] int? status,
            [FromQuery] int? deptId,
            [FromQuery] string? search,
            [FromQuery] bool? showFuture,
            [FromQuery] bool? showPastAndFuture,
            [FromQuery] string? vip,
            [FromQuery] string? sortBy,
            [FromQuery] bool? sortAsc,
            [FromQuery] int? page,
            [FromQuery] int? pageSize)
        {
            // A missing page becomes 1, and so does zero or a negative page, so the Skip offset
            // below is never negative.
            var effectivePage = page ?? 1;
            if (effectivePage <= 0) effectivePage = 1;

            // pageSize defaults to 50, non-positive values fall back to 50, and larger values are
            // capped at 200; for example pageSize=500 returns 200 rows.
            var effectivePageSize = pageSize ?? 50;
            if (effectivePageSize <= 0) effectivePageSize = 50;
            if (effectivePageSize > 200) effectivePageSize = 200;

            // The list is read-only, so entities are not tracked.
            var q = _context.WellavioProspects.AsNoTracking();

            // Server local time plus 12 hours. For example, at 09:00 a callback at 20:00 the same
            // day is at or before the 21:00 cutoff, so it shows in the default queue and not in
            // the future view.
            var cutoff = DateTime.Now.AddHours(12);

            // Match CRM ProspectsMng.asp behavior:
            // - ShowFuture: DateCallBack > cutoff
            // - ShowPastAndFuture: no callback-date filter
            // - default (neither): DateCallBack <= cutoff OR is null (active callback queue)
            if (showPastAndFuture == true)
            {
                // no callback-date filter
            }
            else if (showFuture == true)
            {
                // The explicit null test keeps prospects without a callback date out of the future
                // view.
                q = q.Where(x => x.DateCallBack != null && x.DateCallBack > cutoff);
            }
            else
            {
                // Prospects with no callback date count as due and stay in the default queue.
                q = q.Where(x => x.DateCallBack == null || x.DateCallBack <= cutoff);
            }

            // A deptId of zero or below means no department filter.
            if (deptId.HasValue && deptId.Value > 0)
            {
                q = q.Where(x => x.Dept == deptId.Value);
            }

            // CRM status=4 means "all except been-worked (2)".
            if (status.HasValue)
            {
                if (status.Value == 4)
                {
                    // The explicit null check keeps prospects whose status is null in the status-4
                    // view.
                    q = q.Where(x => x.Status == null || x.Status.Value != 2);
                }
                else if (status.Value != 0)
                {
                    // Status 0 or a missing status applies no filter; any other value must match
                    // exactly.
                    q = q.Where(x => x.Status == status.Value);
                }
            }

            // A null search becomes empty, which turns off every text filter below.
            var s = (search ?? string.Empty).Trim();

            // If search looks like a username-ish token, bias toward joining users by login.
            var longSearchTokenish = !string.IsNullOrWhiteSpace(s)
                                  && s.Length >= 3
                                  && s.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '-')
                                  && s.Any(char.IsLetter);

            // Stays null unless the search is token-like, and only the token-like branch below
            // reads it, hence the null-forgiving operator there.
            List<int>? matchingUserIds = null;

            if (longSearchTokenish)
            {
                // Runs as its own query first. The resulting id list is then sent inside the main
                // query as an IN-style Contains test.
                matchingUserIds = await _context.WellavioUsers
                    .AsNoTracking()
                    .Where(u => u.Login != null && u.Login.Contains(s))
                    .Select(u => u.UserId)
                    .Take(500)
                    .ToListAsync();

                // Prospects of these users are matched below, beside those whose name, phone,
                // reason or address holds the text. At most 500 matching user ids are used, taken
                // in no set order.
            }

            // First join to users, then optionally filter (joined IQueryable).
            var vipFlag = (vip ?? string.Empty).Trim().ToLowerInvariant();

            // GroupJoin followed by SelectMany with DefaultIfEmpty is a left outer join, so
            // prospects with no matching user stay in the result with User null.
            var joined = q
                            .GroupJoin(_context.WellavioUsers.AsNoTracking(), pr => pr.UserId, u => u.UserId, (pr, uj) => new { pr, uj })
                .SelectMany(x => x.uj.DefaultIfEmpty(), (x, u) => new { Prospect = x.pr, User = u });

            // Optional VIP filter (matches ProspectsMng.asp Session("MngVIP") behavior)
            // CRM EnumUserStatus: 2 = VIP
            if (vipFlag == "vip")
            {
                // "vip" keeps only prospects whose joined user has status 2. "novip" keeps the
                // rest, including prospects with no user or a null user status.
                joined = joined.Where(x => x.User != null && x.User.Status == 2);
            }
            else if (vipFlag == "novip")
            {
                joined = joined.Where(x => x.User == null || x.User.Status == null || x.User.Status != 2);
            }

            if (!string.IsNullOrWhiteSpace(s))
            {
                // parsed is true only when every character is a digit and the value fits in an
                // int. "-5" parses but is not all digits, and "99999999999" is all digits but
                // overflows, so both give false.
                var isAllDigits = s.All(char.IsDigit);
                var parsed = int.TryParse(s, out var parsedId);

                if (!isAllDigits) parsed = false;

                // If the query looks like a username token, prioritize username contains.
                if (longSearchTokenish)
                {
                    // Login matches come from the pre-fetched id list compared with
                    // Prospect.UserId, not from the joined user's login. A token-like search
                    // always holds a letter, so parsed is false here and the Id clause never
                    // matches.
                    joined = joined.Where(x =>
                        (parsed && x.Prospect.Id == parsedId)
                        || matchingUserIds!.Contains(x.Prospect.UserId)
                        || (x.Prospect.Telephone != null && x.Prospect.Telephone.Contains(s))
                        || (x.Prospect.Reason != null && x.Prospect.Reason.Contains(s))
                        || (x.Prospect.Name != null && x.Prospect.Name.Contains(s))
                        || (x.Prospect.FirstName != null && x.Prospect.FirstName.Contains(s))
                        || (x.Prospect.Address != null && x.Prospect.Address.Contains(s)));
                }
                else
                {
                    // Covers short or letter-free text. For example "0501234" parses to 501234, so
                    // it matches prospect Id 501234 or any telephone containing "0501234".
                    joined = joined.Where(x =>
                        (parsed && x.Prospect.Id == parsedId)
                        || (x.User != null && x.User.Login != null && x.User.Login.Contains(s))
                        || (x.Prospect.Telephone != null && x.Prospect.Telephone.Contains(s))
                        || (x.Prospect.Reason != null && x.Prospect.Reason.Contains(s))
                        || (x.Prospect.Name != null && x.Prospect.Name.Contains(s))
                        || (x.Prospect.FirstName != null && x.Prospect.FirstName.Contains(s))
                        || (x.Prospect.Address != null && x.Prospect.Address.Contains(s)));
                }
            }

            // Without VIP or text filters the joined query adds no conditions, so the count runs
            // on the prospect query without the joins. The total is the count before paging.
            var total = (vipFlag == "vip" || vipFlag == "novip" || !string.IsNullOrWhiteSpace(s))
                ? await joined.CountAsync()
                : await q.CountAsync();

            // A second left join on Dept supplies the project name. Prospects with a null Dept or
            // an unknown project get a null Project.
            var withProject = joined.GroupJoin(_context.WellavioProjects.AsNoTracking(), x => x.Prospect.Dept, proj => proj.Id,
                    (x, pj) => new { x, pj })
                .SelectMany(x => x.pj.DefaultIfEmpty(), (x, proj) => new
                {
                    Prospect = x.x.Prospect,
                    User = x.x.User,
                    Project = proj
                });

            // Only an explicit true sorts ascending; null or false sorts descending.
            var asc = sortAsc == true;
            var sortKey = (sortBy ?? "").Trim().ToLowerInvariant();

            // Keys are compared after trimming and lowercasing. Each named key breaks ties by Id
            // descending so page boundaries stay stable, and an empty or unknown key sorts by Id
            // alone, highest first by default.
            var ordered = sortKey switch
            {
                "source" => asc
                    ? withProject.OrderBy(x => x.Prospect.PhoneProspect).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.PhoneProspect).ThenByDescending(x => x.Prospect.Id),
                "status" => asc
                    ? withProject.OrderBy(x => x.Prospect.Status).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Status).ThenByDescending(x => x.Prospect.Id),
                "name" => asc
                    ? withProject.OrderBy(x => x.Prospect.Name).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Name).ThenByDescending(x => x.Prospect.Id),
                "login" => asc
                    ? withProject.OrderBy(x => x.User != null ? x.User.Login : null).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.User != null ? x.User.Login : null).ThenByDescending(x => x.Prospect.Id),
                "telephone" => asc
                    ? withProject.OrderBy(x => x.Prospect.Telephone).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Telephone).ThenByDescending(x => x.Prospect.Id),
                "reason" => asc
                    ? withProject.OrderBy(x => x.Prospect.Reason).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Reason).ThenByDescending(x => x.Prospect.Id),
                "treatment" => asc
                    ? withProject.OrderBy(x => x.Prospect.LongDescription).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.LongDescription).ThenByDescending(x => x.Prospect.Id),
                "dept" => asc
                    ? withProject.OrderBy(x => x.Prospect.Dept).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Dept).ThenByDescending(x => x.Prospect.Id),
                "thedate" => asc
                    ? withProject.OrderBy(x => x.Prospect.TheDate).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.TheDate).ThenByDescending(x => x.Prospect.Id),
                "datecallback" => asc
                    ? withProject.OrderBy(x => x.Prospect.DateCallBack).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.DateCallBack).ThenByDescending(x => x.Prospect.Id),
                "priority" => asc
                    ? withProject.OrderBy(x => x.Prospect.Priority).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Priority).ThenByDescending(x => x.Prospect.Id),
                _ => asc
                    ? withProject.OrderBy(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Id)
            };

            // Paging happens after ordering; for example page 3 with size 50 skips 100 rows and
            // returns rows 101 to 150. The projection runs in SQL, so only the listed columns are
            // read.
            var items = await ordered
                .Skip((effectivePage - 1) * effectivePageSize)
                .Take(effectivePageSize)
                .Select(x => new ProspectRowDto(
                    x.Prospect.Id,
                    x.Prospect.Status,
                    x.Prospect.Name,
                    x.Prospect.FirstName,
                    x.User != null ? x.User.Login : null,
                    x.Prospect.UserId,
                    x.User != null ? x.User.Status : null,
                    x.User != null ? x.User.IsOrgServer : null,
                    x.User != null ? x.User.UserTypeId : null,
                    x.Prospect.Telephone,
                    x.Prospect.Reason,
                    x.Prospect.LongDescription,
                    x.Prospect.Dept
                        ,x.Project != null ? x.Project.ProjectName : null,
                    x.Prospect.TheDate,
                    x.Prospect.DateCallBack,
                    x.Prospect.PhoneProspect,
                    x.Prospect.Priority
                ))
                .ToListAsync();

            // Total counts every filtered row, while Items holds just the current page.
            return Ok(new PagedResponse<ProspectRowDto>(total, items));
        }

        /// <summary>
        /// The int route constraint means a non-numeric id does not reach this action.
        /// </summary>
        [HttpGet("{id:int}")]
        public async Task<ActionResult<ProspectDetailsResponseDto>> GetProspectById([FromRoute] int id)
        {
            // GetProspectById is also called by UpdateProspect after its save. Because this read
            // is untracked, it always queries the database.
            var pros = await _context.WellavioProspects.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id);
            if (pros == null)
            {
                // A missing prospect returns 404 with a message body instead of an empty result.
                return NotFound(new { message = "פניה לא נמצאה" });
            }

            WellavioUser? user = null;
            // UserId 0 is treated as no linked user, so the lookup is skipped and user stays null.
            // user is also null when the id matches no user.
            if (pros.UserId != 0)
            {
                user = await _context.WellavioUsers.AsNoTracking().FirstOrDefaultAsync(u => u.UserId == pros.UserId);
            }

            WellavioProject? project = null;
            // The project is looked up only when Dept has a value.
            if (pros.Dept.HasValue)
            {
                project = await _context.WellavioProjects.AsNoTracking().FirstOrDefaultAsync(p => p.Id == pros.Dept.Value);
            }

            // Arguments are positional, so their order must follow the record's parameter list
            // exactly.
            var prospectDto = new ProspectDetailsDto(
                pros.Id,
                pros.Name,
                pros.FirstName,
                pros.Address,
                pros.Telephone,
                pros.Reason,
                pros.Comment,
                pros.LongDescription,
                pros.TheDate,
                pros.Status,
                pros.PhoneProspect,
                pros.AdminId,
                pros.DateCallBack,
                pros.AdminCallBack,
                pros.Dept,
                pros.UserId,
                pros.MinWaiting,
                pros.DateClosed,
                pros.Priority
            );

            // A missing user or project gives a null member in the response rather than an error.
            var userDto = user == null ? null : new ProspectUserDto(
                user.UserId,
                user.Login,
                user.Email,
                user.Status,
                user.UserTypeId,
                user.IsOrgServer,
                user.FirstName,
                user.LastName
            );

            var projectDto = project == null ? null : new ProspectProjectDto(project.Id, project.ProjectName);

            return Ok(new ProspectDetailsResponseDto(prospectDto, userDto, projectDto));
        }

        /// <summary>
        /// One row of the list and of the CSV export. The user fields are nullable because of the
        /// left join, and DeptName comes from the joined project.
        /// </summary>
        public record ProspectRowDto(
            int Id,
            int? Status,
            string? Name,
            string? FirstName,
            string? UserLogin,
            int UserId,
            int? UserStatus,
            int? IsOrgServer,
            string? UserTypeId,
            string? Telephone,
            string? Reason,
            string? LongDescription,
            int? DeptId,
            string? DeptName,
            DateTime? TheDate,
            DateTime? DateCallBack,
            int? PhoneProspect,
            int? Priority);

        /// <summary>
        /// Priority is a plain int here, matching the stored value that UpdateProspect keeps when
        /// the request sends no priority.
        /// </summary>
        public record ProspectDetailsDto(
            int Id,
            string? Name,
            string? FirstName,
            string? Address,
            string? Telephone,
            string? Reason,
            string? Comment,
            string? LongDescription,
            DateTime? TheDate,
            int? Status,
            int? PhoneProspect,
            int? AdminId,
            DateTime? DateCallBack,
            int? AdminCallBack,
            int? Dept,
            int UserId,
            int? MinWaiting,
            DateTime? DateClosed,
            int Priority
        );

        /// <summary>
        /// AdminLogin comes from a left join and is null when the log's AdminId matches no user.
        /// </summary>
        public record ProspectLogRowDto(
            int Id,
            DateTime? ActionDate,
            int? ActionId,
            int? AdminId,
            string? AdminLogin,
            string? Description,
            string? UserComments,
            DateTime? RequestDate,
            string? RequestUrl,
            string? ReqRef,
            string? Ipaddress,
            int? SiteId
        );

        // --- פרטי פנייה (Prospect details) ---
        [HttpGet("{id:int}/logs")]
        public async Task<ActionResult<List<ProspectLogRowDto>>> GetProspectLogs(
            [FromRoute] int id,
            [FromQuery] int? top,
            [FromQuery] bool? asc)
        {
            // Ids of zero or below are rejected with 400 before any query runs.
            if (id <= 0) return BadRequest(new { message = "מזהה פניה לא תקין" });

            // top defaults to 200, non-positive values fall back to 200, and the value is capped
            // at 1000.
            var take = top ?? 200;
            if (take <= 0) take = 200;
            if (take > 1000) take = 1000;

            // Only UserId is read. FirstOrDefaultAsync yields 0 when no prospect matches, so a
            // missing prospect and one with a non-positive UserId both get 404.
            var userId = await _context.WellavioProspects.AsNoTracking().Where(p => p.Id == id).Select(p => p.UserId).FirstOrDefaultAsync();
            if (userId <= 0)
            {
                return NotFound(new { message = "פניה לא נמצאה" });
            }

            // Logs are chosen by the prospect's UserId, so every log row of that user is returned,
            // whatever prospect it concerns. UserId is cast to int? so the join keys match the
            // nullable AdminId.
            var logsQuery = _context.WellavioLogs
                .AsNoTracking()
                .Where(l => l.UserId == userId)
                .GroupJoin(_context.WellavioUsers.AsNoTracking(), l => l.AdminId, a => (int?)a.UserId, (l, aj) => new { l, aj })
                .SelectMany(x => x.aj.DefaultIfEmpty(), (x, a) => new { x.l, a });

            // Ascending only when asc is explicitly true; by default the latest ActionDate comes
            // first.
            if (asc == true)
            {
                logsQuery = logsQuery.OrderBy(x => x.l.ActionDate);
            }
            else
            {
                logsQuery = logsQuery.OrderByDescending(x => x.l.ActionDate);
            }

            // Order and Take run on the joined rows, before the projection: EF can't map a
            // positional record's property back to its constructor argument to order by it.
            var logs = await logsQuery.Take(take).Select(x => new ProspectLogRowDto(
                    x.l.Id,
                    x.l.ActionDate,
                    x.l.ActionId,
                    x.l.AdminId,
                    x.a != null ? x.a.Login : null,
                    x.l.Description,
                    x.l.UserComments,
                    x.l.RequestDate,
                    x.l.RequestUrl,
                    x.l.ReqRef,
                    x.l.Ipaddress,
                    x.l.SiteId
                )).ToListAsync();

            // The list may be empty when the user has no logs.
            return Ok(logs);
        }

        /// <summary>
        /// The user part of the details response, filled only when the prospect's UserId matches a
        /// user.
        /// </summary>
        public record ProspectUserDto(
            int UserId,
            string? Login,
            string? Email,
            int? Status,
            string? UserTypeId,
            int? IsOrgServer,
            string? FirstName,
            string? LastName);

        /// <summary>
        /// The department's project as shown in the details response.
        /// </summary>
        public record ProspectProjectDto(
            int Id,
            string? ProjectName);

        /// <summary>
        /// Prospect is always set, while User and Project may be null.
        /// </summary>
        public record ProspectDetailsResponseDto(
            ProspectDetailsDto Prospect,
            ProspectUserDto? User,
            ProspectProjectDto? Project);

        /// <summary>
        /// Total is the count of all matching rows, not the length of Items.
        /// </summary>
        public record PagedResponse<T>(
            int Total,
            List<T> Items);

        // --- עדכון פנייה (שמירת שינויים) ---
        // Update a prospect (used by CRM "save changes" in prospect popup)
        [HttpPatch("{id:int}")]
        public async Task<ActionResult<ProspectDetailsResponseDto>> UpdateProspect(
            [FromRoute] int id,
            [FromBody] UpdateProspectRequest request)
        {
            // Loaded with tracking, so the assignments below become an UPDATE when
            // SaveChangesAsync runs.
            var pros = await _context.WellavioProspects.FirstOrDefaultAsync(x => x.Id == id);
            if (pros == null)
            {
                return NotFound(new { message = "פניה לא נמצאה" });
            }

            // Each field is overwritten from the request, including with null, so a property left
            // out of the JSON body clears the stored value. UserId and DateClosed are not touched.
            pros.Name = request.Name;
            pros.FirstName = request.FirstName;
            pros.Address = request.Address;
            pros.Telephone = request.Telephone;
            pros.Reason = request.Reason;
            pros.Comment = request.Comment;
            pros.LongDescription = request.LongDescription;
            pros.TheDate = request.TheDate;
            pros.Status = request.Status;
            pros.PhoneProspect = request.PhoneProspect;
            pros.AdminId = request.AdminId;
            pros.DateCallBack = request.DateCallBack;
            pros.AdminCallBack = request.AdminCallBack;
            pros.Dept = request.Dept;
            pros.MinWaiting = request.MinWaiting;
            // Priority is the one field kept when the request sends null. For example, a stored 3
            // stays 3 when the request has null, but becomes 0 when the request sends 0.
            pros.Priority = request.Priority ?? pros.Priority;

            // The save must finish before the details read below, so the response shows the stored
            // values.
            await _context.SaveChangesAsync();

            // Return updated details (reuse details shape)
            return await GetProspectById(id);
        }

        /// <summary>
        /// Has no UserId or DateClosed, so these cannot be changed through UpdateProspect.
        /// </summary>
        public record UpdateProspectRequest(
            string? Name,
            string? FirstName,
            string? Address,
            string? Telephone,
            string? Reason,
            string? Comment,
            string? LongDescription,
            DateTime? TheDate,
            int? Status,
            int? PhoneProspect,
            int? AdminId,
            DateTime? DateCallBack,
            int? AdminCallBack,
            int? Dept,
            int? MinWaiting,
            int? Priority);

        // --- ייצוא טלפונים (CSV) ---
        // Same dataset as GetProspects, but returns all matching rows (no paging) as CSV attachment.
        [HttpGet("export-phones")]
        public async Task<IActionResult> ExportPhones(
            [FromQuery] int? status,
            [FromQuery] int? deptId,
            [FromQuery] string? search,
            [FromQuery] bool? showFuture,
            [FromQuery] bool? showPastAndFuture,
            [FromQuery] string? vip,
            [FromQuery] string? sortBy,
            [FromQuery] bool? sortAsc,
            [FromQuery] int? page,
            [FromQuery] int? pageSize)
        {
            // The date window, department and status filters repeat GetProspects so the export
            // covers the same queue.
            var q = _context.WellavioProspects.AsNoTracking();

            // Same 12-hour cutoff as the list.
            var cutoff = DateTime.Now.AddHours(12);

            if (showPastAndFuture == true)
            {
                // no callback-date filter
            }
            else if (showFuture == true)
            {
                q = q.Where(x => x.DateCallBack != null && x.DateCallBack > cutoff);
            }
            else
            {
                q = q.Where(x => x.DateCallBack == null || x.DateCallBack <= cutoff);
            }

            if (deptId.HasValue && deptId.Value > 0)
            {
                q = q.Where(x => x.Dept == deptId.Value);
            }

            if (status.HasValue)
            {
                if (status.Value == 4)
                {
                    q = q.Where(x => x.Status == null || x.Status.Value != 2);
                }
                else if (status.Value != 0)
                {
                    q = q.Where(x => x.Status == status.Value);
                }
            }

            // Prefix-name filter: first name or last name starts with the search text
            var s = (search ?? string.Empty).Trim();
            // Applied to the prospect query before the user join, so only prospects whose first or
            // last name begins with the text reach the later filters.
            if (!string.IsNullOrWhiteSpace(s))
            {
                q = q.Where(x => (x.FirstName != null && x.FirstName.StartsWith(s))
                              || (x.Name != null && x.Name.StartsWith(s)));
            }

            // Match grid behavior: join to users, apply optional VIP + username search.
            var vipFlag = (vip ?? string.Empty).Trim().ToLowerInvariant();
            // Same token-like test as in GetProspects.
            var longSearchTokenish = !string.IsNullOrWhiteSpace(s)
                                  && s.Length >= 3
                                  && s.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '-')
                                  && s.Any(char.IsLetter);

            // Left join to users, so prospects without a user are kept with User null.
            var joined = q
                            .GroupJoin(_context.WellavioUsers.AsNoTracking(), pr => pr.UserId, u => u.UserId, (pr, uj) => new { pr, uj })
                .SelectMany(x => x.uj.DefaultIfEmpty(), (x, u) => new { Prospect = x.pr, User = u });

            // Same VIP rule as the list: "vip" keeps only user status 2, and "novip" keeps
            // everything else.
            if (vipFlag == "vip")
            {
                joined = joined.Where(x => x.User != null && x.User.Status == 2);
            }
            else if (vipFlag == "novip")
            {
                joined = joined.Where(x => x.User == null || x.User.Status == null || x.User.Status != 2);
            }

            if (!string.IsNullOrWhiteSpace(s))
            {
                // As in the list, parsed holds only for all-digit text that fits in an int.
                var isAllDigits = s.All(char.IsDigit);
                var parsed = int.TryParse(s, out var parsedId);
                if (!isAllDigits) parsed = false;

                if (longSearchTokenish)
                {
                    // Unlike the list, this branch matches logins through the joined user and
                    // names by prefix.
                    joined = joined.Where(x =>
                        (parsed && x.Prospect.Id == parsedId)
                        || (x.User != null && x.User.Login != null && x.User.Login.Contains(s))
                        || (x.Prospect.FirstName != null && x.Prospect.FirstName.StartsWith(s))
                        || (x.Prospect.Name != null && x.Prospect.Name.StartsWith(s)));
                }
                else
                {
                    // Same substring match over login, phone, reason, names and address as the
                    // list's non-token branch.
                    joined = joined.Where(x =>
                        (parsed && x.Prospect.Id == parsedId)
                        || (x.User != null && x.User.Login != null && x.User.Login.Contains(s))
                        || (x.Prospect.Telephone != null && x.Prospect.Telephone.Contains(s))
                        || (x.Prospect.Reason != null && x.Prospect.Reason.Contains(s))
                        || (x.Prospect.Name != null && x.Prospect.Name.Contains(s))
                        || (x.Prospect.FirstName != null && x.Prospect.FirstName.Contains(s))
                        || (x.Prospect.Address != null && x.Prospect.Address.Contains(s)));
                }
            }

            // The left join to projects supplies the DeptName column.
            var withProject = joined.GroupJoin(_context.WellavioProjects.AsNoTracking(), x => x.Prospect.Dept, proj => proj.Id,
                    (x, pj) => new { x, pj })
                .SelectMany(x => x.pj.DefaultIfEmpty(), (x, proj) => new
                {
                    Prospect = x.x.Prospect,
                    User = x.x.User,
                    Project = proj
                });

            // Same sort rules as the list; they set the order of the CSV rows.
            var asc = sortAsc == true;
            var sortKey = (sortBy ?? "").Trim().ToLowerInvariant();
            var ordered = sortKey switch
            {
                "source" => asc
                    ? withProject.OrderBy(x => x.Prospect.PhoneProspect).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.PhoneProspect).ThenByDescending(x => x.Prospect.Id),
                "status" => asc
                    ? withProject.OrderBy(x => x.Prospect.Status).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Status).ThenByDescending(x => x.Prospect.Id),
                "name" => asc
                    ? withProject.OrderBy(x => x.Prospect.Name).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Name).ThenByDescending(x => x.Prospect.Id),
                "login" => asc
                    ? withProject.OrderBy(x => x.User != null ? x.User.Login : null).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.User != null ? x.User.Login : null).ThenByDescending(x => x.Prospect.Id),
                "telephone" => asc
                    ? withProject.OrderBy(x => x.Prospect.Telephone).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Telephone).ThenByDescending(x => x.Prospect.Id),
                "reason" => asc
                    ? withProject.OrderBy(x => x.Prospect.Reason).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Reason).ThenByDescending(x => x.Prospect.Id),
                "treatment" => asc
                    ? withProject.OrderBy(x => x.Prospect.LongDescription).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.LongDescription).ThenByDescending(x => x.Prospect.Id),
                "dept" => asc
                    ? withProject.OrderBy(x => x.Prospect.Dept).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Dept).ThenByDescending(x => x.Prospect.Id),
                "thedate" => asc
                    ? withProject.OrderBy(x => x.Prospect.TheDate).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.TheDate).ThenByDescending(x => x.Prospect.Id),
                "datecallback" => asc
                    ? withProject.OrderBy(x => x.Prospect.DateCallBack).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.DateCallBack).ThenByDescending(x => x.Prospect.Id),
                "priority" => asc
                    ? withProject.OrderBy(x => x.Prospect.Priority).ThenByDescending(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Priority).ThenByDescending(x => x.Prospect.Id),
                _ => asc
                    ? withProject.OrderBy(x => x.Prospect.Id)
                    : withProject.OrderByDescending(x => x.Prospect.Id)
            };

            // No Skip or Take, so every matching row is loaded into memory before the CSV is
            // written.
            var items = await ordered
                .Select(x => new ProspectRowDto(
                    x.Prospect.Id,
                    x.Prospect.Status,
                    x.Prospect.Name,
                    x.Prospect.FirstName,
                    x.User != null ? x.User.Login : null,
                    x.Prospect.UserId,
                    x.User != null ? x.User.Status : null,
                    x.User != null ? x.User.IsOrgServer : null,
                    x.User != null ? x.User.UserTypeId : null,
                    x.Prospect.Telephone,
                    x.Prospect.Reason,
                    x.Prospect.LongDescription,
                    x.Prospect.Dept
                        ,x.Project != null ? x.Project.ProjectName : null,
                    x.Prospect.TheDate,
                    x.Prospect.DateCallBack,
                    x.Prospect.PhoneProspect,
                    x.Prospect.Priority
                ))
                .ToListAsync();

            // Fields are separated by semicolons. The header names 11 columns, and each data row
            // writes 11 fields in the same order.
            const char sep = ';';
            var csv = new StringBuilder();
            csv.AppendLine("prospectId" + sep + "userId" + sep + "login" + sep + "name" + sep + "email" + sep + "telephone" + sep + "dateCallBack" + sep + "theDate" + sep + "deptId" + sep + "projectName" + sep + "reason");

            foreach (var r in items)
            {
                // Match CRM export filter twice:
                // - VIP: exclude VIP users
                // - additional: exclude users with "$" account value (field 5 in "$..." string),
                //   which the split on '$' leaves as an empty field 5 with another field after it
                if (r.UserStatus == 2)
                    continue;
                if (!string.IsNullOrWhiteSpace(r.UserTypeId) && r.UserTypeId.StartsWith("$"))
                {
                    // For example "$a$b$c$d$$f" splits into "", a, b, c, d, "", f: seven parts
                    // with parts[5] empty, so the row is skipped.
                    var parts = r.UserTypeId.Split('$');
                    if (parts.Length > 6 && parts[5] == "")
                        continue;
                }

                // With no joined login, the third '$'-separated segment of UserTypeId is used. For
                // example "$a$b$c" splits into "", "a", "b", "c", giving "b". Fewer than
                // three segments give null, which is written as empty.
                var loginPart = r.UserLogin
                    ?? (r.UserTypeId is { Length: > 0 } typeId
                        ? typeId.Split('$').ElementAtOrDefault(2)
                        : null);

                // A prospect with UserId 0 is written with "0" in the prospectId column. For
                // example prospect 57 with no user starts its line with "0;0;".
                var prospectId = r.UserId == 0 ? "0" : r.Id.ToString();
                csv.Append(prospectId);
                csv.Append(sep);
                csv.Append(r.UserId);
                csv.Append(sep);
                // A missing login, whether from the join or from UserTypeId, becomes an empty
                // field.
                csv.Append(CsvEscape(loginPart ?? ""));
                csv.Append(sep);
                csv.Append(CsvEscape(r.Name));
                csv.Append(sep);
                // The email column is always written empty so the row keeps the header's 11
                // columns.
                csv.Append("");
                csv.Append(sep);
                csv.Append(CsvEscape(r.Telephone));
                csv.Append(sep);
                // In a custom format string, '/' and ':' are replaced by the current culture's
                // date and time separators, and a null date gives an empty field.
                csv.Append(r.DateCallBack?.ToString("dd/MM/yyyy HH:mm") ?? "");
                csv.Append(sep);
                csv.Append(r.TheDate?.ToString("dd/MM/yyyy HH:mm") ?? "");
                csv.Append(sep);
                // A null DeptId gives an empty field.
                csv.Append(r.DeptId?.ToString() ?? "");
                csv.Append(sep);
                csv.Append(CsvEscape(r.DeptName));
                csv.Append(sep);
                csv.Append(CsvEscape(r.Reason));
                csv.AppendLine();
            }

            // GetBytes adds no byte-order mark, so the file starts directly with the header text.
            var bytes = Encoding.UTF8.GetBytes(csv.ToString());
            // Sent as a download named prospects_phones.csv.
            return File(bytes, "text/csv; charset=utf-8", "prospects_phones.csv");
        }

        private bool TryGetUserId(out int userId)
        {
            userId = 0;
            // Claims are tried in order: the JWT "sub" name, then NameIdentifier (where the JWT
            // handler maps "sub" by default), then "unique_name". Only a positive integer is
            // accepted.
            var raw = User.FindFirstValue(JwtRegisteredClaimNames.Sub)
                      ?? User.FindFirstValue(ClaimTypes.NameIdentifier)
                      ?? User.FindFirstValue("unique_name");
            // TryParse returns false for null. "0" or "-3" parse but fail the positive check, so
            // the caller also gets false.
            return int.TryParse(raw, out userId) && userId > 0;
        }

        /// <summary>
        /// Quotes a field only when it holds a semicolon, comma, double quote, CR or LF, and
        /// doubles any inner quotes. For example say "hi";x becomes "say ""hi"";x". A null or empty
        /// value gives an empty field.
        /// </summary>
        private static string CsvEscape(string? value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            var needsQuotes = value.Contains(';') || value.Contains(',') || value.Contains('"') || value.Contains('\n') || value.Contains('\r');
            if (!needsQuotes)
            {
                return value;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Body of the bulk close request: a list of prospect ids.
        /// </summary>
        public record BulkIdsRequest(List<int> Ids);

        [HttpPost("close")]
        public async Task<ActionResult<object>> CloseProspects([FromBody] BulkIdsRequest request)
        {
            // The claim's id is stored as the admin on every log entry, so a request without a
            // usable id gets 401 before any change is made.
            if (!TryGetUserId(out var adminId))
            {
                return Unauthorized(new { message = "Missing/invalid user id claim" });
            }

            // A null body or list becomes empty and gets 400. Non-positive ids are dropped and
            // duplicates removed, so [5,5,0,-1,8] becomes [5,8].
            var ids = request?.Ids?.Where(x => x > 0).Distinct().ToList() ?? new List<int>();
            if (ids.Count == 0)
            {
                return BadRequest(new { message = "לא נבחרו פניות" });
            }

            // Loaded with tracking so the status change is saved. Ids with no prospect are
            // skipped, so [5,8] with only 5 in the table closes one prospect.
            var prospects = await _context.WellavioProspects.Where(p => ids.Contains(p.Id)).ToListAsync();

            foreach (var p in prospects)
            {
                // Match CRM: CloseFunc updates Status
                p.Status = 2;
            }

            // The status changes are committed here. The log entries go in a second save, so a
            // failure there leaves the new statuses already stored.
            await _context.SaveChangesAsync();

            // NOTE: insert logs in a separate save also to keep it explicit
            // Match CRM log action: InsertWellavioLog ...,120,...
            var logs = prospects.Select(p => _actionLogger.CreateLogEntry(
                120,
                adminId,
                p.UserId,
                p.Id)).ToList();
            // The entries are added to the context and written by the save that follows.
            _context.WellavioLogs.AddRange(logs);
            await _context.SaveChangesAsync();

            // Reports the number of prospects found and set, which can be fewer than the ids sent.
            return Ok(new { closed = prospects.Count });
        }
    }
}
