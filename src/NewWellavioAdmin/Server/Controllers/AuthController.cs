/*
 * Issues the bearer tokens the rest of the API checks. Login looks up a WellavioUsers row whose
 * login and password both equal the request's. It turns the user's id, login, admin flag and
 * access level into claims. It then signs a 12-hour HMAC-SHA256 JWT with the Jwt section's Key,
 * Issuer and Audience, the same three values Program.cs validates against. The reply pairs the
 * token with display fields.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using NewWellavioAdmin.Server.DTOs;
using NewWellavioAdmin.Server.Models;

namespace NewWellavioAdmin.Server.Controllers;

[ApiController]
[Route("api/[controller]")]
public class AuthController : ControllerBase
{
    private readonly CrmDbContext _context;
    private readonly IConfiguration _configuration;

    public AuthController(CrmDbContext context, IConfiguration configuration)
    {
        _context = context;
        _configuration = configuration;
    }

    // Signs a staff member in and issues the JWT that every other controller needs. Passwords are
    // stored in plain text, so they are compared as they are.
    [AllowAnonymous]
    [HttpPost("login")]
    public async Task<ActionResult<LoginResponse>> Login([FromBody] LoginRequest request)
    {
        // AsNoTracking because the row is only read to build claims; both fields must match, so a
        // wrong password and an unknown login get the same 401 reply.
        var user = await _context.WellavioUsers
            .AsNoTracking()
            .FirstOrDefaultAsync(u => u.Login == request.Username && u.Password == request.Password);
        if (user == null)
            return Unauthorized(new { message = "שם משתמש או סיסמה שגויים" });

        // The claims are those that the controllers read.
        var claims = new[]
        {
            new Claim(JwtRegisteredClaimNames.Sub, user.UserId.ToString()),
            new Claim(JwtRegisteredClaimNames.UniqueName, user.Login ?? ""),
            new Claim("isAdmin", user.IsAdmin ? "true" : "false"),
            new Claim("accessLevelId", user.AccessLevelId?.ToString() ?? ""),
        };

        var jwt = _configuration.GetSection("Jwt");
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"]!));
        var token = new JwtSecurityToken(
            jwt["Issuer"],
            jwt["Audience"],
            claims,
            expires: DateTime.UtcNow.AddHours(12),
            signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));

        // FullName is trimmed, so "First5 Last5" stays whole, a user with no last name gets just
        // "First5", and one with neither name gets an empty string.
        return Ok(new LoginResponse(
            new JwtSecurityTokenHandler().WriteToken(token),
            user.Login ?? "",
            $"{user.FirstName} {user.LastName}".Trim(),
            user.IsAdmin,
            user.FirstName ?? "",
            user.City ?? ""));
    }
}
