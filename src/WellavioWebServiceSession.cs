/*
 * Ties a required login to a session Guid with an optional expiration time.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioWebServiceSession
{
    public int Id { get; set; }

    public string Login { get; set; } = null!;

    public Guid SessionId { get; set; }

    public DateTime? Expiration { get; set; }
}
