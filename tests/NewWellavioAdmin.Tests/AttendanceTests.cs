using System.Net;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Tests;

public class AttendanceTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public AttendanceTests() =>
        _app.Seed(ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), ApiFactory.User(6, "eli"));

    public void Dispose() => _app.Dispose();

    [Theory]
    [InlineData("api/attendance?year=2026&month=12&login=nobody")]
    [InlineData("api/attendance/day?date=2026-12-01&login=nobody")]
    [InlineData("api/attendance/export?year=2026&month=12&login=nobody")]
    [InlineData("api/attendance/export-day?date=2026-12-01&login=nobody")]
    public async Task UnknownLogin_Is404(string url)
    {
        var client = await _app.SignInAsync("dana");
        var response = await client.GetAsync(url);
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Contains("עובד לא קיים", await response.Content.ReadAsStringAsync());
    }
}
