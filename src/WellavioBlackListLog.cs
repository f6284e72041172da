/*
 * Logs one request: client address, user id, requested URL and message are required strings, and
 * only the date may be null.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioBlackListLog
{
    public int Id { get; set; }

    public string UserIpaddress { get; set; } = null!;

    /// <summary>
    /// UserId is a string here, unlike the int user ids in the other classes.
    /// </summary>
    public string UserId { get; set; } = null!;

    public string Urlrequested { get; set; } = null!;

    public string TheMessage { get; set; } = null!;

    public DateTime? TheDate { get; set; }
}
