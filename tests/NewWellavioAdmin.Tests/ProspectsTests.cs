/*
 * Covers the prospect queue endpoints: filtered, sorted and paged listing, saving one prospect,
 * and closing several with a log row each. It also covers a semicolon CSV phone export and the
 * details and history views. Most tests share one seed of four prospects spread across eli (VIP),
 * moshe and an unassigned row with UserId 0, with dana signed in as admin.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text;
using NewWellavioAdmin.Server.Models;
using static NewWellavioAdmin.Server.Controllers.ProspectsController;

namespace NewWellavioAdmin.Tests;

public class ProspectsTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public ProspectsTests() =>
        _app.Seed(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), ApiFactory.User(6, "eli"),
            new WellavioProject { Id = 3, ProjectName = "Support" });

    public void Dispose() => _app.Dispose();

    // Eli (6) is a VIP user (Status 2); moshe (7) is not.
    private async Task<HttpClient> SeedQueueAsync()
    {
        var eli = ApiFactory.User(6, "eli");
        eli.Status = 2;
        // The seeded eli is replaced through Update, so his Status becomes 2 without adding a
        // second user row.
        _app.Db(db => { db.Update(eli); return db.SaveChanges(); });
        _app.Seed(ApiFactory.User(7, "moshe"),
            new WellavioProspect { Id = 1, UserId = 6, Name = "Cohen, Avi", Telephone = "03-1", Status = 1 },
            new WellavioProspect { Id = 2, UserId = 7, Name = "Levi", Telephone = "03-2", Status = 1, DateCallBack = DateTime.Now.AddDays(2) },
            new WellavioProspect { Id = 3, UserId = 7, Name = "Adler \"A\"", Telephone = "03-3", Status = 2, DateCallBack = DateTime.Now.AddHours(6), Dept = 3 },
            new WellavioProspect { Id = 4, UserId = 0, Name = "Baron", Telephone = "03-4" });
        return await _app.SignInAsync("dana");
    }

    private static async Task<int[]> Ids(HttpClient client, string query)
    {
        var page = await client.GetFromJsonAsync<PagedResponse<ProspectRowDto>>("api/prospects" + query);
        return page!.Items.Select(p => p.Id).ToArray();
    }

    [Fact]
    public async Task Queue_FiltersSortsAndPages()
    {
        var client = await SeedQueueAsync();

        // The default view keeps 4, 3 and 1 but not 2, whose callback is two days ahead; prospect
        // 3, with a callback six hours ahead, stays in.
        Assert.Equal(new[] { 4, 3, 1 }, await Ids(client, ""));
        Assert.Equal(new[] { 2 }, await Ids(client, "?showFuture=true"));
        Assert.Equal(new[] { 4, 3, 2, 1 }, await Ids(client, "?showPastAndFuture=true"));
        // status=4 returns 4 and 1, leaving out 3, the one with Status 2.
        Assert.Equal(new[] { 4, 1 }, await Ids(client, "?status=4"));
        // Search matches the user's login, the prospect name or the telephone; moshe's future
        // prospect 2 stays hidden.
        Assert.Equal(new[] { 3 }, await Ids(client, "?search=mosh"));
        Assert.Equal(new[] { 1 }, await Ids(client, "?search=Cohen"));
        Assert.Equal(new[] { 1 }, await Ids(client, "?search=03-1"));
        // vip keeps eli's prospect; novip keeps moshe's and the unassigned one.
        Assert.Equal(new[] { 1 }, await Ids(client, "?vip=vip"));
        Assert.Equal(new[] { 4, 3 }, await Ids(client, "?vip=novip"));
        // Name order: Adler, Baron, Cohen.
        Assert.Equal(new[] { 3, 4, 1 }, await Ids(client, "?sortBy=name&sortAsc=true"));

        // Total counts all three rows in the view, while page 2 of size 2 holds just the third,
        // prospect 1.
        var page = await client.GetFromJsonAsync<PagedResponse<ProspectRowDto>>("api/prospects?page=2&pageSize=2");
        Assert.Equal(3, page!.Total);
        Assert.Equal(1, Assert.Single(page.Items).Id);
    }

    [Fact]
    public async Task SaveProspect_OverwritesFields_NullPriorityKeepsStoredValue()
    {
        _app.Seed(new WellavioProspect { Id = 40, UserId = 6, Name = "Cohen", Reason = "old", Priority = 5 });
        var client = await _app.SignInAsync("dana");

        // Fields absent from the body, such as Reason, are written as null, but a null priority
        // keeps the stored 5; dept 3 brings back the Support project.
        var response = await client.PatchAsJsonAsync("api/prospects/40", new { name = "Katz", dept = 3, priority = (int?)null });
        var details = await response.Content.ReadFromJsonAsync<ProspectDetailsResponseDto>();

        Assert.Equal(("Katz", (string?)null, 5, "Support"), (details!.Prospect.Name, details.Prospect.Reason, details.Prospect.Priority, details.Project!.ProjectName));
        Assert.Equal(HttpStatusCode.NotFound, (await client.PatchAsJsonAsync("api/prospects/41", new { name = "x" })).StatusCode);
    }

    [Fact]
    public async Task CloseProspects_SetsStatus2AndLogs120Each_EmptyListIs400()
    {
        var client = await SeedQueueAsync();

        // The duplicate 2 counts once and 0 and 99 match nothing, so 1 and 2 are closed; 3 already
        // had Status 2 and 4 stays null.
        var response = await client.PostAsJsonAsync("api/prospects/close", new { ids = new[] { 1, 2, 2, 0, 99 } });
        Assert.Contains("\"closed\":2", await response.Content.ReadAsStringAsync());

        var statuses = _app.Db(db => db.WellavioProspects.OrderBy(p => p.Id).Select(p => p.Status).ToList());
        Assert.Equal(new int?[] { 2, 2, 2, null }, statuses);
        // Each closed prospect gets one action 120 log row with admin 5, the prospect's user, and
        // the prospect id as SiteId.
        var logs = _app.Db(db => db.WellavioLogs.OrderBy(l => l.SiteId).ToList());
        Assert.Equal(new[] { (120, 5, 6, 1), (120, 5, 7, 2) },
            logs.Select(l => (l.ActionId!.Value, l.AdminId!.Value, l.UserId!.Value, l.SiteId!.Value)));
        Assert.All(logs, l => Assert.Equal("סגירת פניה", l.Description));

        // After 0 is dropped the list is empty, hence 400.
        var empty = await client.PostAsJsonAsync("api/prospects/close", new { ids = new[] { 0 } });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
    }

    [Fact]
    public async Task ExportPhones_WritesCsvWithQuotedFields_LeavesOutVipUsers()
    {
        var client = await SeedQueueAsync();
        var ofer = ApiFactory.User(8, "ofer");
        ofer.UserTypeId = "$a$b$c$d$$x";
        _app.Seed(ofer, new WellavioProspect { Id = 5, UserId = 8, Name = "Zur" },
            new WellavioProspect { Id = 6, UserId = 0, Name = "Katz; Dov", Telephone = "03-6" });

        var response = await client.GetAsync("api/prospects/export-phones?showPastAndFuture=true&sortBy=name&sortAsc=true");
        Assert.Equal("text/csv", response.Content.Headers.ContentType!.MediaType);
        // TrimEnd drops the final line break; sorting by name gives Adler, Baron, Katz and Levi
        // after the header.
        var lines = Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync()).TrimEnd().Split(Environment.NewLine);

        Assert.Equal("prospectId;userId;login;name;email;telephone;dateCallBack;theDate;deptId;projectName;reason", lines[0]);
        // Fields containing a quote or semicolon are wrapped in quotes, with inner quotes doubled.
        Assert.StartsWith("3;7;moshe;\"Adler \"\"A\"\"\";;03-3;", lines[1]);
        Assert.EndsWith(";3;Support;", lines[1]);
        Assert.Equal("0;0;;Baron;;03-4;;;;;", lines[2]);
        Assert.Equal("0;0;;\"Katz; Dov\";;03-6;;;;;", lines[3]);
        Assert.StartsWith("2;7;moshe;Levi;", lines[4]);
        // The header plus four rows: eli's prospect 1 and ofer's prospect 5 are absent.
        Assert.Equal(5, lines.Length);
    }

    [Fact]
    public async Task ProspectDetails_AndItsUsersHistory_NewestFirst()
    {
        // History is chosen by the prospect's user, so the entry for user 5 is left out.
        _app.Seed(new WellavioProspect { Id = 40, UserId = 6, Name = "Cohen", Dept = 3 },
            new WellavioLog { ActionId = 121, AdminId = 5, UserId = 6, ActionDate = new DateTime(2026, 1, 1), Description = "old" },
            new WellavioLog { ActionId = 120, AdminId = 5, UserId = 6, ActionDate = new DateTime(2026, 2, 1), Description = "new" },
            new WellavioLog { ActionId = 120, AdminId = 5, UserId = 5, ActionDate = new DateTime(2026, 3, 1), Description = "other user" });
        var client = await _app.SignInAsync("dana");

        var details = await client.GetFromJsonAsync<ProspectDetailsResponseDto>("api/prospects/40");
        Assert.Equal(("Cohen", "eli", "Support"), (details!.Prospect.Name, details.User!.Login, details.Project!.ProjectName));

        var logs = await client.GetFromJsonAsync<List<ProspectLogRowDto>>("api/prospects/40/logs");
        Assert.Equal(new[] { "new", "old" }, logs!.Select(l => l.Description));
        Assert.All(logs, l => Assert.Equal("dana", l.AdminLogin));
        // asc with top=1 returns just the oldest entry.
        var oldestOnly = await client.GetFromJsonAsync<List<ProspectLogRowDto>>("api/prospects/40/logs?asc=true&top=1");
        Assert.Equal("old", Assert.Single(oldestOnly!).Description);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/prospects/41/logs")).StatusCode);
    }
}
