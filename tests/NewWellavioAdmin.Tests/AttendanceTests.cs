/*
 * Drives the attendance endpoints through a signed-in client. The tests cover clocking in and out,
 * the live and last-project views, and monthly and daily reports with their CSV exports. They also
 * cover start and end time corrections. Each instance gets a fresh database seeded with dana (user
 * 5, admin, level 7778) and eli (user 6, plain user), and the tests check both results and the
 * split between admin access and own-rows access.
 */
using System.Net;
using System.Net.Http.Json;
using NewWellavioAdmin.Server.Models;
using static NewWellavioAdmin.Server.Controllers.AttendanceController;

namespace NewWellavioAdmin.Tests;

public class AttendanceTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public AttendanceTests() =>
        _app.Seed(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), ApiFactory.User(6, "eli"));

    public void Dispose() => _app.Dispose();

    [Fact]
    public async Task ClockInAndOut_Project17QueuesPendingSites_SecondStartIs400()
    {
        // Project 3 is DisplayOnly, so the project list returns project 17 alone.
        _app.Seed(new WellavioProject { Id = 17, ProjectName = "Sites" }, new WellavioProject { Id = 3, ProjectName = "Archive", DisplayOnly = true });
        var client = await _app.SignInAsync("dana");

        var projects = await client.GetFromJsonAsync<List<ProjectItem>>("api/attendance/projects");
        Assert.Equal(17, Assert.Single(projects!).Id);

        (await client.PostAsJsonAsync("api/attendance/start", new { projectId = 17 })).EnsureSuccessStatusCode();
        // A second start while the first shift is still open is refused with 400.
        var again = await client.PostAsJsonAsync("api/attendance/start", new { projectId = 17 });
        Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);

        var now = await client.GetFromJsonAsync<List<NowAttendanceRowDto>>("api/attendance/now");
        Assert.Equal((5, 17, "Sites"), (Assert.Single(now!).UserId, now![0].Project, now[0].ProjectName));
        // Starting on project 17 sets dana's pending-sites queue row to Waiting 1; ending the
        // shift below resets it to 0.
        Assert.Equal(1, _app.Db(db => db.WellavioPendingSitesQueues.Single(q => q.AdminId == 5).Waiting));

        (await client.PostAsync("api/attendance/end", null)).EnsureSuccessStatusCode();
        Assert.Empty((await client.GetFromJsonAsync<List<NowAttendanceRowDto>>("api/attendance/now"))!);
        Assert.Equal(0, _app.Db(db => db.WellavioPendingSitesQueues.Single(q => q.AdminId == 5).Waiting));
        // With no open shift left, end is also refused with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsync("api/attendance/end", null)).StatusCode);

        var last = await client.GetFromJsonAsync<LastProjectDto>("api/attendance/last-project");
        Assert.Equal(new LastProjectDto(17, "Sites"), last);
    }

    [Fact]
    public async Task Report_ByMonthAndDay_Exports_AndCorrectionSetsChangedFlags()
    {
        // Row 1 is eli on 1 December from 8:00 to 9:30, row 2 is eli on 30 November, and row 3 is
        // dana's open shift with no end time.
        _app.Seed(new WellavioProject { Id = 3, ProjectName = "Support, Tier 2" },
            new WellavioEmployee { Id = 1, UserId = 6, StartTime = new DateTime(2026, 12, 1, 8, 0, 0), EndTime = new DateTime(2026, 12, 1, 9, 30, 0), Project = 3 },
            new WellavioEmployee { Id = 2, UserId = 6, StartTime = new DateTime(2026, 11, 30, 8, 0, 0), EndTime = new DateTime(2026, 11, 30, 9, 0, 0), Project = 3 },
            new WellavioEmployee { Id = 3, UserId = 5, StartTime = new DateTime(2026, 12, 1, 10, 0, 0), Project = 3 });
        var client = await _app.SignInAsync("dana");

        // Only row 1 falls in December for eli; its duration is 9:30 minus 8:00, which is 90
        // minutes.
        var month = await client.GetFromJsonAsync<List<AttendanceRowDto>>("api/attendance?year=2026&month=12&login=eli");
        Assert.Equal((1, 90), (Assert.Single(month!).Id, month![0].DurationMinutes));
        // Without login the report covers the caller, so dana sees just her row 3.
        var mine = await client.GetFromJsonAsync<List<AttendanceRowDto>>("api/attendance?year=2026&month=12");
        Assert.Equal(3, Assert.Single(mine!).Id);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync("api/attendance?year=2026&month=13")).StatusCode);

        // With no login, admin dana's day report covers all users: rows 1 and 3, but not
        // November's row 2.
        var day = await client.GetFromJsonAsync<List<AttendanceRowDto>>("api/attendance/day?date=2026-12-01");
        Assert.Equal(new[] { 1, 3 }, day!.Select(r => r.Id));

        // The BOM is trimmed before splitting; the project name containing a comma is quoted, and
        // 90 minutes prints as 1:30.
        var export = (await client.GetStringAsync("api/attendance/export?year=2026&month=12&userId=6")).TrimStart('\uFEFF').Split(Environment.NewLine);
        Assert.Equal("id,userId,startTime,endTime,ipaddress,endIpAddress,project,projectName,isFriday,durationHHMM", export[0]);
        Assert.Equal("1,6,2026-12-01 08:00:00,2026-12-01 09:30:00,,,3,\"Support, Tier 2\",0,1:30", export[1]);
        var exportDay = (await client.GetStringAsync("api/attendance/export-day?date=2026-12-01")).TrimStart('\uFEFF').Split(Environment.NewLine);
        // Row 3 has no end time, and its duration exports as 0:00.
        Assert.Equal("3,5,,2026-12-01 10:00:00,,,,3,\"Support, Tier 2\",0,0:00", exportDay[2]);

        // Correcting only the start time sets StartTimeChanged to 1 and leaves EndTimeChanged at
        // 0.
        var patch = await client.PatchAsJsonAsync("api/attendance/2", new { startTime = new DateTime(2026, 11, 30, 7, 0, 0) });
        Assert.Equal(HttpStatusCode.NoContent, patch.StatusCode);
        var row = _app.Db(db => db.WellavioEmployees.Single(e => e.Id == 2));
        Assert.Equal((7, 1, 0), (row.StartTime!.Value.Hour, row.StartTimeChanged, row.EndTimeChanged));
    }

    [Fact]
    public async Task NonAdmin_SeesAndCorrectsOnlyOwnRows()
    {
        // Row 1 is eli's and row 3 is dana's; eli may read and correct row 1 but not row 3.
        _app.Seed(new WellavioEmployee { Id = 1, UserId = 6, StartTime = new DateTime(2026, 12, 1, 8, 0, 0) },
            new WellavioEmployee { Id = 3, UserId = 5, StartTime = new DateTime(2026, 12, 1, 10, 0, 0) });
        var eli = await _app.SignInAsync("eli");

        var own = await eli.GetFromJsonAsync<List<AttendanceRowDto>>("api/attendance/day?date=2026-12-01&login=eli");
        Assert.Equal(1, Assert.Single(own!).Id);
        Assert.Equal(HttpStatusCode.NoContent, (await eli.PatchAsJsonAsync("api/attendance/1", new { project = 3 })).StatusCode);

        // For a non-admin, any report or export of another user, and the all-users day views,
        // return 403.
        foreach (var url in new[] { "api/attendance?year=2026&month=12&login=dana", "api/attendance/export?year=2026&month=12&userId=5",
                     "api/attendance/day?date=2026-12-01", "api/attendance/export-day?date=2026-12-01" })
            Assert.Equal(HttpStatusCode.Forbidden, (await eli.GetAsync(url)).StatusCode);
        // The refused patch leaves row 3's Project null.
        Assert.Equal(HttpStatusCode.Forbidden, (await eli.PatchAsJsonAsync("api/attendance/3", new { project = 3 })).StatusCode);
        Assert.Null(_app.Db(db => db.WellavioEmployees.Single(e => e.Id == 3).Project));
    }

    [Theory]
    [InlineData("api/attendance?year=2026&month=12&login=nobody")]
    [InlineData("api/attendance/day?date=2026-12-01&login=nobody")]
    [InlineData("api/attendance/export?year=2026&month=12&login=nobody")]
    [InlineData("api/attendance/export-day?date=2026-12-01&login=nobody")]
    public async Task UnknownLogin_Is404(string url)
    {
        // Each report and export resolves the login first and returns 404 with a message when no
        // user has that login.
        var client = await _app.SignInAsync("dana");
        var response = await client.GetAsync(url);
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Contains("עובד לא קיים", await response.Content.ReadAsStringAsync());
    }
}
