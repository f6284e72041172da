/*
 * Starts the admin API. It registers controllers, a CrmDbContext on SQL Server or Sqlite, the
 * scoped ActionLogger and JWT bearer authentication, then maps the controllers. Tokens are checked
 * against the same Jwt settings AuthController signs with, and the Sqlite path creates its schema
 * before serving.
 */
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using NewWellavioAdmin.Server.Common;
using NewWellavioAdmin.Server.Models;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllers();

// Database:Provider is SqlServer in production; Sqlite selects the stand-in used where no SQL
// Server runs.
static bool UsesSqlite(IConfiguration configuration)
    => string.Equals(configuration["Database:Provider"], "Sqlite", StringComparison.OrdinalIgnoreCase);

// Provider and connection string are read from the container's IConfiguration each time a context
// is built, not at registration time.
builder.Services.AddDbContext<CrmDbContext>((services, options) =>
{
    var configuration = services.GetRequiredService<IConfiguration>();
    var connectionString = configuration.GetConnectionString("CrmDb");
    if (UsesSqlite(configuration))
        options.UseSqlite(connectionString);
    else
        options.UseSqlServer(connectionString);
});

builder.Services.AddScoped<ActionLogger>();

var jwt = builder.Configuration.GetSection("Jwt");
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
    .AddJwtBearer(options =>
    {
        options.TokenValidationParameters = new TokenValidationParameters
        {
            ValidIssuer = jwt["Issuer"],
            ValidAudience = jwt["Audience"],
            IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"]!)),
        };
    });

var app = builder.Build();

// A Sqlite database starts empty, so EnsureCreated builds the tables from the model before the
// first request; the scope disposes that context right after.
if (UsesSqlite(app.Configuration))
{
    using var scope = app.Services.CreateScope();
    scope.ServiceProvider.GetRequiredService<CrmDbContext>().Database.EnsureCreated();
}

app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();
