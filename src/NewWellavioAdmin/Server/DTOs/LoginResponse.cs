/*
 * Bundles a token string with the user's name fields, city and admin flag.
 */
namespace NewWellavioAdmin.Server.DTOs;

public record LoginResponse(
    string Token,
    string Username,
    string FullName,
    bool IsAdmin,
    string FirstName,
    string City
);
