/*
 * Test host that boots the real Program against a private Sqlite file. Its helpers run work on a
 * fresh CrmDbContext, seed rows, and build users with known passwords. SignInAsync returns an
 * HttpClient that carries a bearer token from the login endpoint. Each factory owns one database
 * file and deletes it when disposed.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using NewWellavioAdmin.Server.DTOs;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Tests;

/// <summary>The program as it starts, on the Sqlite provider with a temporary file.</summary>
public sealed class ApiFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new Guid per factory gives every test class instance its own database file.
    /// </summary>
    private readonly string _dbPath = Path.Combine(Path.GetTempPath(), $"crm-test-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("Database:Provider", "Sqlite");
        // Pooling=False closes each connection when done, so no pooled handle keeps the file open
        // when Dispose deletes it.
        builder.UseSetting("ConnectionStrings:CrmDb", $"Data Source={_dbPath};Pooling=False");
    }

    public T Db<T>(Func<CrmDbContext, T> work)
    {
        using var scope = Services.CreateScope();
        return work(scope.ServiceProvider.GetRequiredService<CrmDbContext>());
    }

    public void Seed(params object[] rows) => Db(db => { db.AddRange(rows); return db.SaveChanges(); });

    /// <summary>
    /// The password is "pw-" plus the login, which SignInAsync relies on; user 5 "dana" gets
    /// FirstName "First5" and LastName "Last5".
    /// </summary>
    public static WellavioUser User(int id, string login, bool isAdmin = false, int? accessLevelId = null) => new()
    {
        UserId = id, Login = login, Password = "pw-" + login, FirstName = "First" + id, LastName = "Last" + id,
        IsAdmin = isAdmin, AccessLevelId = accessLevelId, RegistrationDate = new DateTime(2024, 1, 1),
    };

    /// <summary>A client that signed in through api/auth/login as the seeded user.</summary>
    public async Task<HttpClient> SignInAsync(string login)
    {
        var client = CreateClient();
        var response = await client.PostAsJsonAsync("api/auth/login", new LoginRequest(login, "pw-" + login));
        response.EnsureSuccessStatusCode();
        var body = await response.Content.ReadFromJsonAsync<LoginResponse>();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", body!.Token);
        return client;
    }

    /// <summary>
    /// The host is stopped first, so the database file is no longer in use when it is deleted.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        File.Delete(_dbPath);
    }
}
