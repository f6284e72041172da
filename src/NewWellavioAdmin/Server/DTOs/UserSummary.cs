/*
 * Immutable positional record of a user's identity, contacts, admin flag and registration time;
 * address, city and phones may be null.
 */
namespace NewWellavioAdmin.Server.DTOs;

public record UserSummary(
    int UserID,
    string Login,
    string FirstName,
    string LastName,
    string Email,
    bool IsAdmin,
    string? City,
    string? HomePhone,
    string? MobilePhone,
    string? Address,
    DateTime RegistrationDate
);
