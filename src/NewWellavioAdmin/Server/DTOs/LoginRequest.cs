/*
 * Carries the username and password pair sent in a login call.
 */
namespace NewWellavioAdmin.Server.DTOs;

public record LoginRequest(string Username, string Password);
