/*
 * Exercises the phone-call log and the feedback sender. The seed has five calls, mostly from eli
 * (6) handled by dana (5), one with no admin, and an existing feedback row for call 2. Users sub
 * (level 7777) and chief (607) probe the access rules.
 */
using System.Net;
using System.Net.Http.Json;
using NewWellavioAdmin.Server.Models;
using static NewWellavioAdmin.Server.Controllers.CallsController;

namespace NewWellavioAdmin.Tests;

public class CallsTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public CallsTests() => _app.Seed(
        ApiFactory.User(5, "dana", isAdmin: true, accessLevelId: 7778), ApiFactory.User(6, "eli"), ApiFactory.User(7, "moshe"),
        ApiFactory.User(8, "sub", isAdmin: true, accessLevelId: 7777), ApiFactory.User(607, "chief", isAdmin: true, accessLevelId: 7778),
        new WellavioPhoneCall { Id = 1, Thedate = new DateTime(2026, 3, 5, 14, 0, 0), Phone = "050-1", UserId = 6, AdminId = 5, Comments = "refund asked" },
        new WellavioPhoneCall { Id = 2, Thedate = new DateTime(2026, 3, 6, 9, 0, 0), Phone = "050-2", UserId = 6, AdminId = 5, Comments = "refund again" },
        new WellavioPhoneCall { Id = 3, Thedate = new DateTime(2026, 3, 1), Phone = "050-3", UserId = 7, AdminId = 5, Comments = "refund" },
        new WellavioPhoneCall { Id = 4, Thedate = new DateTime(2026, 2, 28), Phone = "050-4", UserId = 6, AdminId = 5, Comments = "refund" },
        new WellavioPhoneCall { Id = 5, Thedate = new DateTime(2026, 3, 2), Phone = "050-5", UserId = 6, Comments = "no admin" },
        new WellavioFeedBack { AdminId = 5, UserId = 6, PhoneCalliD = 2, Status = 1 });

    public void Dispose() => _app.Dispose();

    [Fact]
    public async Task CallsLog_DateRangeAndSemicolonSearch_OnlyForAdminsOfLevel7778()
    {
        var client = await _app.SignInAsync("dana");

        // The time parts of both bounds do not cut rows: call 3 at 1 March 00:00 and call 1 at 5
        // March 14:00 are kept. Calls 4 (28 February) and 2 (6 March) drop out, and the rows come
        // newest first: 1, 5, 3.
        var range = await client.GetFromJsonAsync<List<CallRowDto>>("api/calls?from=2026-03-01T10:00&to=2026-03-05T08:00");
        Assert.Equal(new[] { 1, 5, 3 }, range!.Select(c => c.Id));
        // Every semicolon term must match and the empty term is skipped. Call 3 matches refund but
        // not eli and call 5 lacks refund, so call 1 alone remains.
        var search = await client.GetFromJsonAsync<List<CallRowDto>>("api/calls?from=2026-03-01&to=2026-03-05&search=refund;;eli");
        var call = Assert.Single(search!);
        Assert.Equal((1, "eli", "dana", new DateTime(2026, 3, 5, 14, 0, 0)), (call.Id, call.UserLogin, call.AdminLogin, call.TheDate!.Value));

        // Plain user eli and level-7777 admin sub both get 403.
        Assert.Equal(HttpStatusCode.Forbidden, (await (await _app.SignInAsync("eli")).GetAsync("api/calls")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await (await _app.SignInAsync("sub")).GetAsync("api/calls")).StatusCode);
    }

    [Fact]
    public async Task Feedback_QueuesNewRowsAndCountsSkipped_OnlyForListedIds()
    {
        var chief = await _app.SignInAsync("chief");

        // Each id is taken once: 1 is sent, while 2 already has feedback, 5 has no admin and 999
        // does not exist, so three are skipped. The new row takes its admin and user from the call
        // and stores the trimmed message plus the sender's id.
        var response = await chief.PostAsJsonAsync("api/calls/feedback", new { callIds = new[] { 1, 2, 5, 999, 1 }, message = " hello " });
        Assert.Equal("{\"sent\":1,\"skipped\":3}", await response.Content.ReadAsStringAsync());
        var row = _app.Db(db => db.WellavioFeedBacks.Single(f => f.PhoneCalliD == 1));
        Assert.Equal((5, 6, 1, (short)1, "hello\n(sentBy=607)"), (row.AdminId!.Value, row.UserId!.Value, row.ScriptId!.Value, row.Status!.Value, row.UserComments));

        var empty = await chief.PostAsJsonAsync("api/calls/feedback", new { callIds = Array.Empty<int>() });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        var dana = await _app.SignInAsync("dana");
        // dana, an admin at level 7778, is still refused, whereas chief 607 was allowed.
        Assert.Equal(HttpStatusCode.Forbidden, (await dana.PostAsJsonAsync("api/calls/feedback", new { callIds = new[] { 1 } })).StatusCode);
    }
}
