/*
 * Tests ActionLogger and UserPredicates straight from the container, without HTTP. CreateLogEntry
 * swaps action ids for paid or bulk variants and builds the description. LogAsync persists the
 * entry, and IsManager decides manager status from access level and type id.
 */
using Microsoft.Extensions.DependencyInjection;
using NewWellavioAdmin.Server.Common;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Tests;

public class RulesTests : IDisposable
{
    private readonly ApiFactory _app = new();

    public void Dispose() => _app.Dispose();

    private T WithLogger<T>(Func<ActionLogger, T> work)
    {
        using var scope = _app.Services.CreateScope();
        return work(scope.ServiceProvider.GetRequiredService<ActionLogger>());
    }

    [Theory]
    [InlineData(104, 1, 0, null, 123, "הוספת אתר חדש למאגר ולמשתמש-בתשלום")]
    [InlineData(104, 0, 3, null, 104, "הוספת אתר חדש למאגר ולמשתמש למשך 3 שעות ")]
    [InlineData(101, 1, 0, null, 125, "הוספת אתר למשתמש-בתשלום")]
    [InlineData(102, 1, 2, null, 124, "הוספת אתר למשך 2 שעות-בתשלום")]
    [InlineData(111, 0, 0, "'", 112, "Deleted all sublinks ")]
    [InlineData(111, 0, 0, "a.com/x", 111, "Deleted the sublink a.com/x")]
    [InlineData(999, 0, 0, null, 999, "ActionId=999")]
    public void CreateLogEntry_SwapsToPaidOrBulkIds(int actionId, int chargeUser, int hours, string? sublink, int storedId, string description)
    {
        // With chargeUser, 104 becomes 123; with 3 hours it stays 104 and names the hours. 111
        // with sublink "'" becomes 112, an unlisted id gets "ActionId=999", and siteId 0 stores a
        // null SiteId.
        var entry = WithLogger(l => l.CreateLogEntry(actionId, 5, 6, 0, chargeUser: chargeUser, hours: hours, urlSublink: sublink));
        Assert.Equal((storedId, description, (int?)null), (entry.ActionId!.Value, entry.Description, entry.SiteId));
    }

    [Fact]
    public void CreateLogEntry_OverrideKeepsSwap_AndChecksIds()
    {
        // A supplied description replaces the generated one, but the paid swap to 123 still
        // applies; userId 0 is accepted.
        var entry = WithLogger(l => l.CreateLogEntry(104, 5, 0, 9, description: "custom", chargeUser: 1));
        Assert.Equal((123, "custom", (int?)9, 0), (entry.ActionId!.Value, entry.Description, entry.SiteId, entry.UserId!.Value));

        WithLogger(l =>
        {
            // actionId and adminId must be positive and userId must not be negative, or an
            // ArgumentOutOfRangeException names the parameter.
            Assert.Throws<ArgumentOutOfRangeException>("actionId", () => l.CreateLogEntry(0, 5, 6, 0));
            Assert.Throws<ArgumentOutOfRangeException>("adminId", () => l.CreateLogEntry(120, 0, 6, 0));
            return Assert.Throws<ArgumentOutOfRangeException>("userId", () => l.CreateLogEntry(120, 5, -1, 0));
        });
    }

    [Fact]
    public async Task LogAsync_StoresTheRow()
    {
        using (var scope = _app.Services.CreateScope())
            await scope.ServiceProvider.GetRequiredService<ActionLogger>().LogAsync(100, 5, 6, 1, ipAddress: "10.0.0.1");

        var row = _app.Db(db => db.WellavioLogs.Single());
        Assert.Equal((100, 5, 6, 1, "מחיקת כל האתרים למשתמש", "10.0.0.1"),
            (row.ActionId!.Value, row.AdminId!.Value, row.UserId!.Value, row.SiteId!.Value, row.Description, row.Ipaddress));
    }

    [Theory]
    [InlineData(7778, " A71 ", true)]
    [InlineData(7778, "A61", false)]
    [InlineData(7778, "7", false)]
    [InlineData(7777, "A71", false)]
    public void IsManager_NeedsSuperAdminAndATypeWhoseSecondToLastCharIsNot6(int level, string typeId, bool expected)
    {
        // At level 7778 the type id's second-to-last character must not be 6: " A71 " passes,
        // while A61 and the one-character 7 fail; level 7777 fails even with A71.
        var user = ApiFactory.User(1, "x", accessLevelId: level);
        user.UserTypeId = typeId;
        Assert.Equal(expected, UserPredicates.IsManager(user));
    }
}
