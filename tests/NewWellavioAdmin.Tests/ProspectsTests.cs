using System.Net;
using System.Net.Http.Json;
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

    [Fact]
    public async Task ProspectDetails_AndItsUsersHistory_NewestFirst()
    {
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
        var oldestOnly = await client.GetFromJsonAsync<List<ProspectLogRowDto>>("api/prospects/40/logs?asc=true&top=1");
        Assert.Equal("old", Assert.Single(oldestOnly!).Description);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/prospects/41/logs")).StatusCode);
    }
}
