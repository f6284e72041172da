/*
 * Exposes authorized HTTP endpoints that read and edit rows of WellavioUsers through CrmDbContext,
 * and that manage the link rows tying a user to N4Cat profile ids. Reads list at most 100 users
 * with an optional text filter, or return one user with its customer id looked up alongside.
 * Writes come as a PUT whose null fields mean "leave unchanged" or as a PATCH of named fields.
 * Both writes stamp LastUpdated, save, look up the customer id again and return the same
 * UserDetailsDto shape as the detail read. IsAdmin reads the caller's claim on each use and gates
 * password fields in responses, the raw endpoint, and changes to the admin flag or password.
 */
using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using NewWellavioAdmin.Server.DTOs;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Server.Controllers
{
    /// <summary>
    /// Routes resolve under api/Users. Every action works on the one injected context, and the
    /// entities each write action loads stay tracked until its own SaveChangesAsync.
    /// </summary>
    [ApiController]
    [Route("api/[controller]")]
    [Authorize] // 🔒 all endpoints here need a valid token
    public class UsersController : ControllerBase
    {
        /// <summary>
        /// Body for the profile PUT. It holds the complete desired set of profile ids. A null list
        /// is treated as empty, and duplicate ids are dropped before insert.
        /// </summary>
        public record UpdateN4CatProfilesRequest(List<int> ProfileIds);

        /// <summary>
        /// The actions share this context. Entities loaded without AsNoTracking are change-tracked,
        /// so plain property assignments on them are what SaveChangesAsync later writes.
        /// </summary>
        private readonly CrmDbContext _context;

        public UsersController(CrmDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Returns at most 100 summary rows, ordered by UserId from highest to lowest. The
        /// projection into UserSummary runs in SQL, so only the listed columns are read.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult<IEnumerable<UserSummary>>> GetUsers([FromQuery] string? search)
        {
            // This stays an uncomposed query, so the optional filter can be added before anything
            // runs. Nothing executes until ToListAsync.
            var query = _context.WellavioUsers.AsQueryable();

            // A null, empty or whitespace-only search skips filtering. For example "  " returns
            // the same top 100 as no search at all.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // A row matches when the text appears in Login, FirstName or LastName. The match
                // runs in the database, so case handling follows the database. FirstName and
                // LastName are null-checked, but Login is used directly.
                query = query.Where(u =>
                    u.Login.Contains(search) ||
                    (u.FirstName != null && u.FirstName.Contains(search)) ||
                    (u.LastName != null && u.LastName.Contains(search)));
            }

            // Fetch only what we need (Top 100, no password)
            var users = await query
                .OrderByDescending(u => u.UserId)
                .Take(100) // Limit to 100 results for speed!
                .Select(u => new UserSummary(
                    u.UserId,
                    u.Login,
                    u.FirstName,
                    u.LastName,
                    u.Email,
                    u.IsAdmin,
                    u.City,
                    u.HomePhone,
                    u.MobilePhone,
                    u.Address,
                    u.RegistrationDate
                ))
                .ToListAsync();

            // No matches give 200 with an empty array, not 404.
            return Ok(users);
        }

        /// <summary>
        /// Loads one user and that user's customer id in a single query, using a correlated
        /// subquery over WellavioCustomers.
        /// </summary>
        [HttpGet("{id}")]
        public async Task<ActionResult<UserDetailsDto>> GetUserById(int id)
        {
            // The cast to int? makes a missing customer row come back as null rather than 0. For
            // example, a user with no customer row gets CustId null. If several customer rows
            // share the user id, no ordering is applied, so this code does not fix which Custid is
            // picked.
            var result = await _context.WellavioUsers
                .Where(u => u.UserId == id)
                .Select(u => new
                {
                    User = u,
                    CustId = _context.WellavioCustomers
                        .Where(c => c.Userid == u.UserId)
                        .Select(c => (int?)c.Custid)
                        .FirstOrDefault()
                })
                .FirstOrDefaultAsync();

            // An unknown id gives 404. The customer lookup alone never causes this.
            if (result == null) return NotFound();
            var u = result.User;

            // Arguments are positional and must follow the UserDetailsDto constructor order. The
            // same argument list appears again in UpdateUser and PatchUser, so a field change has
            // to be made in all three. ManagerPassword and Password are replaced by null unless
            // IsAdmin() is true.
            var dto = new UserDetailsDto(
                u.UserId, result.CustId, u.Login, u.FirstName, u.LastName, u.Email, u.Email2, u.Email3, u.Email4,
                u.Contact, u.HomePhone, u.HomePhone2, u.MainPhone, u.WorkPhone, u.MobilePhone, u.MobilePhone2, u.Fax,
                u.Address, u.Address2, u.City, u.HomeNum, u.ZipCode, u.Country, u.Status, u.IsAdmin, u.UserTypeId,
                u.AccessLevelId, u.Company, u.Profession, u.Referrer, IsAdmin() ? u.ManagerPassword : null, u.KomodiaInibaselineDefault,
                u.BillStatus, u.AddSitesCode, u.ForumLogin, u.Language, u.IdentityNum, u.BirthDate, u.Comments,
                u.BillingComments, u.History, u.ProfilesHistory, u.ProfilesHistoryOld,
                u.RegistrationDate, u.LastUpdated, u.LastLogIn, u.LastKnownIpaddress, u.NmbOfLicenses, u.RegisteredAsakim,
                u.AsakimAccountNum, u.GemeniUserId, u.ActiveList, u.N4levelId, u.AutoSites,
                u.SentLedisk, u.ReceiveMailMessage, u.IsOrgServer, u.IsNt, u.WatchDogAction, u.NumOkmail, u.NoAddOverSites,
                u.BlockDeleteSerial, u.NoTelCode, u.MailAgree, u.UserAutoInactive, u.NoServerFilter, u.CleanSitesOnly,
                u.GroupId, u.GviaProblem, u.LimitedAccount, u.Ntpayment, u.UpdatePaymentDate, u.WellavioVersion,
                u.Mode, u.ConnectionMode, IsAdmin() ? u.Password : null
            );

            return Ok(dto);
        }

        /// <summary>
        /// Raw GET that bypasses the DTO projection. Returns every basic column in WELLAVIO_USERS via reflection,
        /// except the password.
        /// Admin-only.
        /// </summary>
        [HttpGet("{id}/raw")]
        public async Task<IActionResult> GetUserRaw(int id)
        {
            // Non-admins are turned away before any database access. Forbid hands off to the
            // authentication handler's forbid response.
            if (!IsAdmin())
                return Forbid();

            // Read-only, so the entity is not tracked.
            var user = await _context.WellavioUsers.AsNoTracking().FirstOrDefaultAsync(u => u.UserId == id);
            if (user == null) return NotFound();

            // Sensitive columns we don't want echoed back via this debug endpoint.
            var skipProps = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Password" };

            // The dictionary keys are the CLR property names, such as UserId rather than a column
            // name, and are compared without regard to case.
            var raw = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            // Walks every public instance property of WellavioUser. Only the one named Password is
            // excluded by name; every other property whose type passes IsBasicType is copied,
            // ManagerPassword included.
            foreach (var prop in typeof(WellavioUser).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Indexers take arguments, and GetValue without index values would throw on them.
                if (prop.GetIndexParameters().Length > 0) continue; // skip indexers
                if (skipProps.Contains(prop.Name)) continue;
                // Navigation collections and other complex types fail IsBasicType and are left
                // out. For example, an ICollection property returns false and is skipped.
                if (!IsBasicType(prop.PropertyType)) continue; // skip nav collections
                raw[prop.Name] = prop.GetValue(user);
            }

            // The dictionary is serialized as a flat JSON object with one entry per copied
            // property.
            return Ok(raw);
        }

        // The isAdmin claim of the signed-in user. Passwords are shown to admins only.
        private bool IsAdmin()
        {
            // A missing claim yields null, which is not equal to "true", so the answer is false.
            // The value comparison ignores case: "True" passes, but "1" or "yes" do not.
            return string.Equals(User.FindFirstValue("isAdmin"), "true", StringComparison.OrdinalIgnoreCase);
        }

        // ---------------- Type helper ----------------
        internal static bool IsBasicType(Type t)
        {
            // Nullable<T> is unwrapped first, so int? is judged as int and passes.
            var u = Nullable.GetUnderlyingType(t);
            if (u != null) t = u;
            // Any enum counts as basic, whatever its underlying type.
            if (t.IsEnum) return true;
            // Only the types listed here pass. Types such as DateTimeOffset, TimeSpan or DateOnly
            // are not listed, so properties of those types return false and are skipped by
            // GetUserRaw. byte[] is the one array type accepted.
            return t == typeof(string) || t == typeof(bool) || t == typeof(byte) || t == typeof(sbyte) ||
                   t == typeof(short) || t == typeof(ushort) || t == typeof(int) || t == typeof(uint) ||
                   t == typeof(long) || t == typeof(ulong) || t == typeof(float) || t == typeof(double) ||
                   t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(byte[]);
        }

        /// <summary>
        /// Treats PUT as a partial update: every request field that is null leaves the stored value
        /// unchanged. This means a column cannot be cleared to null through this endpoint;
        /// PatchUser does that with an explicit JSON null.
        /// </summary>
        [HttpPut("{id}")]
        public async Task<ActionResult<UserDetailsDto>> UpdateUser(int id, [FromBody] UpdateUserRequest request)
        {
            // Loaded with tracking, so the assignments below are detected by SaveChangesAsync.
            var user = await _context.WellavioUsers.FirstOrDefaultAsync(u => u.UserId == id);
            if (user == null) return NotFound();

            // Only an admin may change the admin flag or a password.
            if (!IsAdmin() && ((request.IsAdmin.HasValue && request.IsAdmin != user.IsAdmin) ||
                               (request.Password != null && request.Password != user.Password)))
                return Forbid();

            // The guard above compares against stored values, so a non-admin who sends back the
            // current IsAdmin or the current Password passes it. From here on, a non-null request
            // value overwrites the stored one, and an empty string counts as non-null, so "" does
            // replace text.
            if (request.Login != null) user.Login = request.Login;
            if (request.FirstName != null) user.FirstName = request.FirstName;
            if (request.LastName != null) user.LastName = request.LastName;
            if (request.Email != null) user.Email = request.Email;
            if (request.Email2 != null) user.Email2 = request.Email2;
            if (request.Email3 != null) user.Email3 = request.Email3;
            if (request.Email4 != null) user.Email4 = request.Email4;
            if (request.Contact != null) user.Contact = request.Contact;
            if (request.HomePhone != null) user.HomePhone = request.HomePhone;
            if (request.HomePhone2 != null) user.HomePhone2 = request.HomePhone2;
            if (request.MainPhone != null) user.MainPhone = request.MainPhone;
            if (request.WorkPhone != null) user.WorkPhone = request.WorkPhone;
            if (request.MobilePhone != null) user.MobilePhone = request.MobilePhone;
            if (request.MobilePhone2 != null) user.MobilePhone2 = request.MobilePhone2;
            if (request.Fax != null) user.Fax = request.Fax;
            if (request.Address != null) user.Address = request.Address;
            if (request.Address2 != null) user.Address2 = request.Address2;
            if (request.City != null) user.City = request.City;
            if (request.HomeNum != null) user.HomeNum = request.HomeNum;
            if (request.ZipCode != null) user.ZipCode = request.ZipCode;
            if (request.Country != null) user.Country = request.Country;
            // Nullable value fields use HasValue, and the nullable value is assigned as is.
            if (request.Status.HasValue) user.Status = request.Status;
            // IsAdmin and Mode below are assigned through .Value, unlike the other value fields.
            if (request.IsAdmin.HasValue) user.IsAdmin = request.IsAdmin.Value;
            if (request.UserTypeId != null) user.UserTypeId = request.UserTypeId;
            if (request.AccessLevelId.HasValue) user.AccessLevelId = request.AccessLevelId;
            if (request.Company != null) user.Company = request.Company;
            if (request.Profession != null) user.Profession = request.Profession;
            if (request.Referrer != null) user.Referrer = request.Referrer;
            if (request.ManagerPassword != null) user.ManagerPassword = request.ManagerPassword;
            if (request.KomodiaInibaselineDefault.HasValue) user.KomodiaInibaselineDefault = request.KomodiaInibaselineDefault;
            if (request.BillStatus.HasValue) user.BillStatus = request.BillStatus;
            if (request.AddSitesCode != null) user.AddSitesCode = request.AddSitesCode;
            if (request.ForumLogin != null) user.ForumLogin = request.ForumLogin;
            if (request.Language != null) user.Language = request.Language;
            if (request.IdentityNum != null) user.IdentityNum = request.IdentityNum;
            if (request.BirthDate.HasValue) user.BirthDate = request.BirthDate;
            if (request.Comments != null) user.Comments = request.Comments;
            if (request.BillingComments != null) user.BillingComments = request.BillingComments;
            if (request.NmbOfLicenses.HasValue) user.NmbOfLicenses = request.NmbOfLicenses;
            if (request.RegisteredAsakim.HasValue) user.RegisteredAsakim = request.RegisteredAsakim;
            if (request.AsakimAccountNum != null) user.AsakimAccountNum = request.AsakimAccountNum;
            if (request.GemeniUserId.HasValue) user.GemeniUserId = request.GemeniUserId;
            if (request.ActiveList.HasValue) user.ActiveList = request.ActiveList;
            if (request.N4levelId.HasValue) user.N4levelId = request.N4levelId;
            if (request.AutoSites.HasValue) user.AutoSites = request.AutoSites;
            if (request.SentLedisk.HasValue) user.SentLedisk = request.SentLedisk;
            if (request.ReceiveMailMessage.HasValue) user.ReceiveMailMessage = request.ReceiveMailMessage;
            if (request.IsOrgServer.HasValue) user.IsOrgServer = request.IsOrgServer;
            if (request.IsNt.HasValue) user.IsNt = request.IsNt;
            if (request.WatchDogAction.HasValue) user.WatchDogAction = request.WatchDogAction;
            if (request.NumOkmail.HasValue) user.NumOkmail = request.NumOkmail;
            if (request.NoAddOverSites.HasValue) user.NoAddOverSites = request.NoAddOverSites;
            if (request.BlockDeleteSerial.HasValue) user.BlockDeleteSerial = request.BlockDeleteSerial;
            if (request.NoTelCode.HasValue) user.NoTelCode = request.NoTelCode;
            if (request.MailAgree.HasValue) user.MailAgree = request.MailAgree;
            if (request.UserAutoInactive.HasValue) user.UserAutoInactive = request.UserAutoInactive;
            if (request.NoServerFilter.HasValue) user.NoServerFilter = request.NoServerFilter;
            if (request.CleanSitesOnly.HasValue) user.CleanSitesOnly = request.CleanSitesOnly;
            if (request.GroupId.HasValue) user.GroupId = request.GroupId;
            if (request.GviaProblem.HasValue) user.GviaProblem = request.GviaProblem;
            if (request.LimitedAccount.HasValue) user.LimitedAccount = request.LimitedAccount;
            if (request.Ntpayment.HasValue) user.Ntpayment = request.Ntpayment;
            if (request.UpdatePaymentDate.HasValue) user.UpdatePaymentDate = request.UpdatePaymentDate;
            // Mode also goes through .Value, as IsAdmin does above.
            if (request.Mode.HasValue) user.Mode = request.Mode.Value;
            if (request.ConnectionMode.HasValue) user.ConnectionMode = request.ConnectionMode;
            // Reached by a non-admin only with a value equal to the stored one, because the guard
            // rejects any other password change.
            if (request.Password != null) user.Password = request.Password;

            // Stamped in UTC on every successful PUT, even when the body changed nothing. For
            // example, an empty JSON object still updates LastUpdated and saves.
            user.LastUpdated = DateTime.UtcNow;
            // Save happens before the customer lookup. A database failure surfaces as an exception
            // from here, and no DTO is built.
            await _context.SaveChangesAsync();

            // The tracked user entity carries no customer id, so it is read again here with the
            // same null-when-absent cast as GetUserById.
            var custId = await _context.WellavioCustomers
                .Where(c => c.Userid == user.UserId)
                .Select(c => (int?)c.Custid)
                .FirstOrDefaultAsync();

            // Same positional projection as GetUserById. LastUpdated now shows the new UTC stamp,
            // and the password fields are again blanked for non-admins.
            var dto = new UserDetailsDto(
                user.UserId, custId, user.Login, user.FirstName, user.LastName, user.Email, user.Email2, user.Email3, user.Email4,
                user.Contact, user.HomePhone, user.HomePhone2, user.MainPhone, user.WorkPhone, user.MobilePhone, user.MobilePhone2, user.Fax,
                user.Address, user.Address2, user.City, user.HomeNum, user.ZipCode, user.Country, user.Status, user.IsAdmin, user.UserTypeId,
                user.AccessLevelId, user.Company, user.Profession, user.Referrer, IsAdmin() ? user.ManagerPassword : null, user.KomodiaInibaselineDefault,
                user.BillStatus, user.AddSitesCode, user.ForumLogin, user.Language, user.IdentityNum, user.BirthDate, user.Comments,
                user.BillingComments, user.History, user.ProfilesHistory, user.ProfilesHistoryOld,
                user.RegistrationDate, user.LastUpdated, user.LastLogIn, user.LastKnownIpaddress, user.NmbOfLicenses, user.RegisteredAsakim,
                user.AsakimAccountNum, user.GemeniUserId, user.ActiveList, user.N4levelId, user.AutoSites,
                user.SentLedisk, user.ReceiveMailMessage, user.IsOrgServer, user.IsNt, user.WatchDogAction, user.NumOkmail, user.NoAddOverSites,
                user.BlockDeleteSerial, user.NoTelCode, user.MailAgree, user.UserAutoInactive, user.NoServerFilter, user.CleanSitesOnly,
                user.GroupId, user.GviaProblem, user.LimitedAccount, user.Ntpayment, user.UpdatePaymentDate, user.WellavioVersion,
                user.Mode, user.ConnectionMode, IsAdmin() ? user.Password : null
            );

            return Ok(dto);
        }

        /// <summary>
        /// Applies only the keys present in the body. Keys must match the camelCase names below
        /// exactly, because the dictionary compares keys case-sensitively. For example, "Login"
        /// falls to the default branch and returns 400.
        /// </summary>
        [HttpPatch("{id}")]
        public async Task<ActionResult<UserDetailsDto>> PatchUser(int id, [FromBody] Dictionary<string, JsonElement> changes)
        {
            // Tracked load, so the switch assignments are picked up by SaveChangesAsync.
            var user = await _context.WellavioUsers.FirstOrDefaultAsync(u => u.UserId == id);
            if (user == null) return NotFound();

            // Only an admin may change the admin flag or a password.
            if (!IsAdmin() && (changes.ContainsKey("isAdmin") || changes.ContainsKey("password")))
                return Forbid();

            // The guard above rejects a non-admin whenever isAdmin or password is present at all,
            // even with an unchanged value or null, which is stricter than UpdateUser. Keys are
            // applied in body order. An unknown key returns 400 partway through, and this call
            // never reaches SaveChangesAsync in that case.
            foreach (var (key, value) in changes)
            {
                switch (key)
                {
                    // Login cannot be nulled: a JSON null keeps the current value, and so does a
                    // null from GetString. A JSON number or boolean makes GetString throw
                    // InvalidOperationException.
                    case "login": user.Login = value.ValueKind == JsonValueKind.Null ? user.Login : (value.GetString() ?? user.Login); break;
                    // For text fields like this one, a JSON null clears the column, a string sets
                    // it, and any other JSON kind makes GetString throw.
                    case "firstName": user.FirstName = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "lastName": user.LastName = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "email": user.Email = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "email2": user.Email2 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "email3": user.Email3 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "email4": user.Email4 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "contact": user.Contact = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "homePhone": user.HomePhone = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "homePhone2": user.HomePhone2 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "mainPhone": user.MainPhone = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "workPhone": user.WorkPhone = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "mobilePhone": user.MobilePhone = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "mobilePhone2": user.MobilePhone2 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "fax": user.Fax = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "address": user.Address = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "address2": user.Address2 = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "city": user.City = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "homeNum": user.HomeNum = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "zipCode": user.ZipCode = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "country": user.Country = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    // For int fields like this one, null clears the column. GetInt32 throws
                    // InvalidOperationException for a non-number, and FormatException for a number
                    // that does not fit an Int32; 3.5 is one example.
                    case "status": user.Status = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    // There is no null branch here, so a JSON null makes GetBoolean throw. Only an
                    // admin gets this far with this key.
                    case "isAdmin": user.IsAdmin = value.GetBoolean(); break;
                    case "userTypeId": user.UserTypeId = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "accessLevelId": user.AccessLevelId = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "company": user.Company = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "profession": user.Profession = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "referrer": user.Referrer = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "managerPassword": user.ManagerPassword = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "komodiaInibaselineDefault": user.KomodiaInibaselineDefault = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    // Parsed as Int16, so a value such as 40000 is out of range and throws
                    // FormatException.
                    case "billStatus": user.BillStatus = value.ValueKind == JsonValueKind.Null ? null : value.GetInt16(); break;
                    case "addSitesCode": user.AddSitesCode = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "forumLogin": user.ForumLogin = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "language": user.Language = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "identityNum": user.IdentityNum = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    // GetDateTime needs an ISO 8601 string, such as "1990-05-01T00:00:00". Other
                    // text throws FormatException.
                    case "birthDate": user.BirthDate = value.ValueKind == JsonValueKind.Null ? null : value.GetDateTime(); break;
                    case "comments": user.Comments = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "billingComments": user.BillingComments = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "nmbOfLicenses": user.NmbOfLicenses = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "registeredAsakim": user.RegisteredAsakim = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "asakimAccountNum": user.AsakimAccountNum = value.ValueKind == JsonValueKind.Null ? null : value.GetString(); break;
                    case "gemeniUserId": user.GemeniUserId = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "activeList": user.ActiveList = value.ValueKind == JsonValueKind.Null ? null : value.GetInt16(); break;
                    case "n4levelId": user.N4levelId = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "autoSites": user.AutoSites = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "sentLedisk": user.SentLedisk = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "receiveMailMessage": user.ReceiveMailMessage = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "isOrgServer": user.IsOrgServer = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "isNt": user.IsNt = value.ValueKind == JsonValueKind.Null ? null : value.GetInt16(); break;
                    case "watchDogAction": user.WatchDogAction = value.ValueKind == JsonValueKind.Null ? null : value.GetInt16(); break;
                    case "numOkmail": user.NumOkmail = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "noAddOverSites": user.NoAddOverSites = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "blockDeleteSerial": user.BlockDeleteSerial = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "noTelCode": user.NoTelCode = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "mailAgree": user.MailAgree = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "userAutoInactive": user.UserAutoInactive = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "noServerFilter": user.NoServerFilter = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "cleanSitesOnly": user.CleanSitesOnly = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "groupId": user.GroupId = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "gviaProblem": user.GviaProblem = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "limitedAccount": user.LimitedAccount = value.ValueKind == JsonValueKind.Null ? null : value.GetInt16(); break;
                    case "ntpayment": user.Ntpayment = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    case "updatePaymentDate": user.UpdatePaymentDate = value.ValueKind == JsonValueKind.Null ? null : value.GetDateTime(); break;
                    // Like isAdmin, mode has no null branch, so a JSON null throws instead of
                    // clearing it.
                    case "mode": user.Mode = value.GetInt32(); break;
                    case "connectionMode": user.ConnectionMode = value.ValueKind == JsonValueKind.Null ? null : value.GetInt32(); break;
                    // Same rule as login: a JSON null leaves the stored password as it is rather
                    // than clearing it.
                    case "password": user.Password = value.ValueKind == JsonValueKind.Null ? user.Password : (value.GetString() ?? user.Password); break;
                    default:
                        // Any key not listed, including one that differs only in case, stops the
                        // loop and returns 400 naming that key.
                        return BadRequest(new { error = $"Field '{key}' cannot be updated." });
                }
            }

            // Stamped in UTC after every key has been applied, then saved in one call.
            user.LastUpdated = DateTime.UtcNow;
            await _context.SaveChangesAsync();

            // The customer id is read again, as in UpdateUser, because the user entity does not
            // carry it.
            var custId = await _context.WellavioCustomers
                .Where(c => c.Userid == user.UserId)
                .Select(c => (int?)c.Custid)
                .FirstOrDefaultAsync();

            // Same positional projection as the other two builders, so all three must stay in step
            // with the UserDetailsDto constructor.
            var dto = new UserDetailsDto(
                user.UserId, custId, user.Login, user.FirstName, user.LastName, user.Email, user.Email2, user.Email3, user.Email4,
                user.Contact, user.HomePhone, user.HomePhone2, user.MainPhone, user.WorkPhone, user.MobilePhone, user.MobilePhone2, user.Fax,
                user.Address, user.Address2, user.City, user.HomeNum, user.ZipCode, user.Country, user.Status, user.IsAdmin, user.UserTypeId,
                user.AccessLevelId, user.Company, user.Profession, user.Referrer, IsAdmin() ? user.ManagerPassword : null, user.KomodiaInibaselineDefault,
                user.BillStatus, user.AddSitesCode, user.ForumLogin, user.Language, user.IdentityNum, user.BirthDate, user.Comments,
                user.BillingComments, user.History, user.ProfilesHistory, user.ProfilesHistoryOld,
                user.RegistrationDate, user.LastUpdated, user.LastLogIn, user.LastKnownIpaddress, user.NmbOfLicenses, user.RegisteredAsakim,
                user.AsakimAccountNum, user.GemeniUserId, user.ActiveList, user.N4levelId, user.AutoSites,
                user.SentLedisk, user.ReceiveMailMessage, user.IsOrgServer, user.IsNt, user.WatchDogAction, user.NumOkmail, user.NoAddOverSites,
                user.BlockDeleteSerial, user.NoTelCode, user.MailAgree, user.UserAutoInactive, user.NoServerFilter, user.CleanSitesOnly,
                user.GroupId, user.GviaProblem, user.LimitedAccount, user.Ntpayment, user.UpdatePaymentDate, user.WellavioVersion,
                user.Mode, user.ConnectionMode, IsAdmin() ? user.Password : null
            );

            return Ok(dto);
        }

        // ---------------- N4Cat profiles ----------------
        [HttpGet("{id}/n4cat-profiles")]
        public async Task<ActionResult<IEnumerable<int>>> GetUserN4CatProfiles(int id)
        {
            // The existence check separates the two empty cases: an unknown user gives 404, while
            // a known user with no profiles gives 200 with an empty list.
            var exists = await _context.WellavioUsers.AnyAsync(u => u.UserId == id);
            if (!exists) return NotFound();

            // Returns only the profile ids, sorted ascending.
            var profileIds = await _context.WellavioN4catProfilesForUsers
                .AsNoTracking()
                .Where(x => x.UserId == id)
                .OrderBy(x => x.ProfileId)
                .Select(x => x.ProfileId)
                .ToListAsync();

            return Ok(profileIds);
        }

        [HttpPut("{id}/n4cat-profiles")]
        public async Task<ActionResult> ReplaceUserN4CatProfiles(int id, [FromBody] UpdateN4CatProfilesRequest request)
        {
            // An unknown user gives 404 before any link rows are touched.
            var exists = await _context.WellavioUsers.AnyAsync(u => u.UserId == id);
            if (!exists) return NotFound();

            // The request is the complete desired set. For example, [3, 1, 3] becomes [3, 1], and
            // an empty or null list removes every link the user has.
            var incoming = (request.ProfileIds ?? new List<int>()).Distinct().ToList();

            // Loaded with tracking so that RemoveRange marks these rows for deletion.
            var existing = await _context.WellavioN4catProfilesForUsers
                .Where(x => x.UserId == id)
                .ToListAsync();

            if (existing.Count > 0)
            {
                // Every current link is removed, even one that also appears in the incoming list,
                // and the kept ones are inserted again below.
                _context.WellavioN4catProfilesForUsers.RemoveRange(existing);
            }

            foreach (var profileId in incoming)
            {
                // Profile ids are not checked against any profile table here, and each id becomes
                // one new link row.
                _context.WellavioN4catProfilesForUsers.Add(new WellavioN4catProfilesForUser
                {
                    UserId = id,
                    ProfileId = profileId
                });
            }

            // One SaveChangesAsync sends all deletes and inserts together. EF Core runs a single
            // SaveChanges inside one transaction where the provider supports it.
            await _context.SaveChangesAsync();
            // On success it returns 204 with no body, not the new list; GetUserN4CatProfiles reads
            // it back.
            return NoContent();
        }
    }
}
