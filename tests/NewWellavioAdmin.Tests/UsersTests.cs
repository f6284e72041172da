/*
 * Integration tests that call the users API over HTTP through ApiFactory and check its search,
 * detail, raw, edit and N4cat profile endpoints. The constructor seeds admin dana (5), eli (6,
 * with a city and customer 900), moshe (7) and three profiles, then signs dana in as the shared
 * admin client. xUnit builds a new instance for each test, so every test starts from this same
 * seed, and Dispose tears the factory down.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using NewWellavioAdmin.Server.DTOs;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Tests;

public class UsersTests : IDisposable
{
    private readonly ApiFactory _app = new();
    private readonly HttpClient _admin;

    public UsersTests()
    {
        var eli = ApiFactory.User(6, "eli");
        eli.City = "Haifa";
        _app.Seed(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), eli, ApiFactory.User(7, "moshe"),
            new WellavioCustomer { Custid = 900, Userid = 6 },
            new WellavioN4catProfile { ProfileId = 1 }, new WellavioN4catProfile { ProfileId = 2 }, new WellavioN4catProfile { ProfileId = 3 });
        // A constructor cannot await, so sign-in blocks on Result here.
        _admin = _app.SignInAsync("dana").Result;
    }

    public void Dispose() => _app.Dispose();

    [Fact]
    public async Task FindUsers_ByLoginOrName_NewestFirst()
    {
        var byLogin = await _admin.GetFromJsonAsync<List<UserSummary>>("api/users?search=osh");
        Assert.Equal("moshe", Assert.Single(byLogin!).Login);

        var byName = await _admin.GetFromJsonAsync<List<UserSummary>>("api/users?search=Last");
        // Every seeded last name contains "Last" (eli's is "Last6"), so all three users match, and
        // they must come back in descending UserID order.
        Assert.Equal(new[] { 7, 6, 5 }, byName!.Select(u => u.UserID));
    }

    [Fact]
    public async Task ViewUser_WithCustId_RawIsAdminOnlyAndHidesPassword()
    {
        var user = await _admin.GetFromJsonAsync<UserDetailsDto>("api/users/6");
        Assert.Equal((900, "eli", "Haifa"), (user!.CustId, user.Login, user.City));
        Assert.Equal(HttpStatusCode.NotFound, (await _admin.GetAsync("api/users/99")).StatusCode);

        // Raw returns the stored record as a loose property map rather than the DTO.
        var raw = await _admin.GetFromJsonAsync<Dictionary<string, JsonElement>>("api/users/6/raw");
        Assert.Equal("eli", raw!["Login"].GetString());
        // The raw view must leave out both the password and the profiles navigation collection.
        Assert.DoesNotContain("Password", raw.Keys);
        Assert.DoesNotContain("WellavioProfiles", raw.Keys);

        var eli = await _app.SignInAsync("eli");
        // Eli is refused the raw view even for her own record, because it is admin-only.
        Assert.Equal(HttpStatusCode.Forbidden, (await eli.GetAsync("api/users/6/raw")).StatusCode);
    }

    [Fact]
    public async Task EditUser_PutKeepsOmittedFields_PatchClearsNullsAndRefusesUnknownFields()
    {
        // PUT sends only two fields, and the check below expects LastName to stay "Last6", so
        // fields a PUT leaves out keep their values.
        var put = await _admin.PutAsJsonAsync("api/users/6", new { firstName = "Eliyahu", status = 2 });
        put.EnsureSuccessStatusCode();
        // In a PATCH, an explicit null clears the field, which is why City is expected to be null
        // afterwards.
        var patch = await _admin.PatchAsJsonAsync("api/users/6", new { city = (string?)null, mobilePhone = "050-1", isAdmin = true });
        patch.EnsureSuccessStatusCode();

        var user = await _admin.GetFromJsonAsync<UserDetailsDto>("api/users/6");
        Assert.Equal(("Eliyahu", "Last6", 2, (string?)null, "050-1", true),
            (user!.FirstName, user.LastName, user.Status, user.City, user.MobilePhone, user.IsAdmin));
        Assert.NotNull(user.LastUpdated);

        // A field the API does not know is rejected with 400, and the error body names that field.
        var unknown = await _admin.PatchAsJsonAsync("api/users/6", new { history = "x" });
        Assert.Equal(HttpStatusCode.BadRequest, unknown.StatusCode);
        Assert.Contains("history", await unknown.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task NonAdmin_EditsUserButNotAdminFlagOrPassword_SeesNoPasswords()
    {
        var eli = await _app.SignInAsync("eli");

        Assert.Equal("pw-dana", (await _admin.GetFromJsonAsync<UserDetailsDto>("api/users/5"))!.Password);
        Assert.Null((await eli.GetFromJsonAsync<UserDetailsDto>("api/users/5"))!.Password);
        // A non-admin can edit another user when isAdmin is sent as false, and the response still
        // hides the password.
        var edited = await (await eli.PutAsJsonAsync("api/users/7", new { city = "Haifa", isAdmin = false })).Content.ReadFromJsonAsync<UserDetailsDto>();
        Assert.Equal(("Haifa", (string?)null), (edited!.City, edited.Password));

        Assert.Equal(HttpStatusCode.Forbidden, (await eli.PutAsJsonAsync("api/users/6", new { isAdmin = true })).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await eli.PatchAsJsonAsync("api/users/5", new { password = "x" })).StatusCode);
        // A direct database read confirms the refused calls changed neither dana's password nor
        // eli's admin flag.
        Assert.Equal("pw-dana", _app.Db(db => db.WellavioUsers.Single(x => x.UserId == 5).Password));
        Assert.False(_app.Db(db => db.WellavioUsers.Single(x => x.UserId == 6).IsAdmin));
    }

    [Fact]
    public async Task N4CatProfiles_PutReplacesAndCollapsesDuplicates()
    {
        (await _admin.PutAsJsonAsync("api/users/6/n4cat-profiles", new { profileIds = new[] { 3 } })).EnsureSuccessStatusCode();
        // This PUT replaces the earlier set {3}. Input [2,1,2] collapses to the two distinct ids,
        // the call returns 204, and the GET below lists them in ascending order.
        var put = await _admin.PutAsJsonAsync("api/users/6/n4cat-profiles", new { profileIds = new[] { 2, 1, 2 } });
        Assert.Equal(HttpStatusCode.NoContent, put.StatusCode);

        Assert.Equal(new[] { 1, 2 }, await _admin.GetFromJsonAsync<int[]>("api/users/6/n4cat-profiles"));
        // A user with no profiles gives an empty array, while an unknown user gives 404.
        Assert.Empty((await _admin.GetFromJsonAsync<int[]>("api/users/7/n4cat-profiles"))!);
        Assert.Equal(HttpStatusCode.NotFound, (await _admin.GetAsync("api/users/99/n4cat-profiles")).StatusCode);
    }
}
