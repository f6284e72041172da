/*
 * Seeds users, communities, path types, baselines, projects and email templates. It then reads
 * each api/lookups list as value=label pairs to pin down its source, filtering, label fallback and
 * order.
 */
using System.Net.Http.Json;
using NewWellavioAdmin.Server.Models;
using static NewWellavioAdmin.Server.Controllers.LookupsController;

namespace NewWellavioAdmin.Tests;

public class LookupsTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public void Dispose() => _app.Dispose();

    /// <summary>
    /// Sets language, type id and comments in one tuple assignment and returns the same user for
    /// chaining.
    /// </summary>
    private static WellavioUser With(WellavioUser user, string? language = null, string? typeId = null, string? comments = null)
    {
        (user.Language, user.UserTypeId, user.Comments) = (language, typeId, comments);
        return user;
    }

    [Fact]
    public async Task Lookups_ReadEachList()
    {
        _app.Seed(
            With(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), "Hebrew", "A71"),
            With(ApiFactory.User(6, "dan6", accessLevelId: 7778), "HE", "A61"),
            With(ApiFactory.User(7, "adam", accessLevelId: 7778), " english", "B72"),
            With(ApiFactory.User(8, "dave", accessLevelId: 7777), "de", "A71"),
            With(ApiFactory.User(-2, "N4Level2"), comments: "strict"), With(ApiFactory.User(-1, "N4Level1")),
            ApiFactory.User(-5, "N4Prof5"),
            new WellavioCommunity { Id = 1, Key = "B", Name = "Bnei Brak" }, new WellavioCommunity { Id = 2, Key = "A", Name = "Ashdod", DisplayName = "אשדוד" },
            new WellavioCommunity { Id = 3, Key = "" },
            new WellavioPathType { Id = "late", DisplayName = "Late" }, new WellavioPathType { Id = "first", DisplayId = 1 },
            new N4komodiaInibaselineName { BaselineNameId = 2, Name = "Two", NameHe = "שתיים" }, new N4komodiaInibaselineName { BaselineNameId = 1, Name = "One" },
            new WellavioProject { Id = 2, ProjectName = "Sales" }, new WellavioProject { Id = 1, ProjectName = "Archive", DisplayOnly = true },
            new WellavioEmail { MailId = 12, Title = "Welcome", Type = 2 }, new WellavioEmail { MailId = 13, Type = 2 },
            new WellavioEmail { MailId = 14, Title = "Hidden", Type = 2, Hide = 1 }, new WellavioEmail { MailId = 15, Title = "Other", Type = 1 });
        var client = await _app.SignInAsync("dana");
        async Task<string> Read(string list) =>
            string.Join("|", (await client.GetFromJsonAsync<List<LookupItem>>("api/lookups/" + list))!.Select(i => $"{i.Value}={i.Label}"));

        // Communities come ordered by Key and labelled by DisplayName, else Name; the row with an
        // empty Key is dropped.
        Assert.Equal("A=אשדוד|B=Bnei Brak", await Read("user-types"));
        Assert.Equal("first=first|late=Late", await Read("path-types"));
        Assert.Equal("0=פרטי|1=עסקי", await Read("billing-modes"));
        // Baselines sort by id and prefer the Hebrew name when one is set.
        Assert.Equal("1=One|2=שתיים", await Read("baselines"));
        // Languages come from users' values: Hebrew and HE merge into HE, " english" becomes EN,
        // and de passes through with itself as the label.
        Assert.Equal("de=de|EN=אנגלית|HE=עברית", await Read("languages"));
        Assert.Equal("0,1,2,6,3,4,5", string.Join(",", (await Read("active-lists")).Split('|').Select(i => i[0])));
        Assert.Equal("-5=First-5", await Read("n4cat-profiles"));
        Assert.Equal("2=Sales", await Read("projects"));
        // Only type-2 templates that are not hidden appear, labelled id.Title, or just the id when
        // there is no title.
        Assert.Equal("12=12.Welcome|13=13", await Read("prospect-email-templates"));

        var levels = await client.GetFromJsonAsync<List<LookupItemWithDescription>>("api/lookups/n4-levels");
        Assert.Equal(new[] { new LookupItemWithDescription("-2", "First-2", "strict"), new LookupItemWithDescription("-1", "First-1", null) }, levels);

        // adam qualifies through level 7778 and type B72, though not IsAdmin; dan6 (type A61) and
        // dave (level 7777) do not. With q=da, adam drops out although it contains da, so q
        // matches the start of the login.
        Assert.Equal(new[] { "adam", "dana" }, await client.GetFromJsonAsync<string[]>("api/lookups/admin-logins"));
        Assert.Equal(new[] { "dana" }, await client.GetFromJsonAsync<string[]>("api/lookups/admin-logins?q=da"));
    }
}
