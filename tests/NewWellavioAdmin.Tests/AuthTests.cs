/*
 * Checks sign-in end to end. A wrong password and a token-less request to api/users both get 401,
 * a good login returns dana's display fields, and the resulting token opens the users list.
 */
using System.Net;
using System.Net.Http.Json;
using NewWellavioAdmin.Server.DTOs;

namespace NewWellavioAdmin.Tests;

public class AuthTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public void Dispose() => _app.Dispose();

    [Fact]
    public async Task SignIn_ThenListUsers_WrongPasswordIs401()
    {
        _app.Seed(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), ApiFactory.User(6, "eli"));
        var anonymous = _app.CreateClient();

        var wrong = await anonymous.PostAsJsonAsync("api/auth/login", new LoginRequest("dana", "pw-eli"));
        Assert.Equal(HttpStatusCode.Unauthorized, wrong.StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.GetAsync("api/users")).StatusCode);

        var login = await (await anonymous.PostAsJsonAsync("api/auth/login", new LoginRequest("dana", "pw-dana")))
            .Content.ReadFromJsonAsync<LoginResponse>();
        // FullName joins the seeded first and last names: First5 Last5.
        Assert.Equal(("dana", "First5 Last5", true, "First5"), (login!.Username, login.FullName, login.IsAdmin, login.FirstName));

        var client = await _app.SignInAsync("dana");
        var users = await client.GetFromJsonAsync<List<UserSummary>>("api/users");
        // The list returns eli (6) before dana (5).
        Assert.Equal(new[] { 6, 5 }, users!.Select(u => u.UserID));
    }
}
