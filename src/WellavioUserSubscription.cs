/*
 * Entity row for a subscription with license count and date; UserId is a nullable string, unlike
 * the int user ids on the other rows.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioUserSubscription
{
    public int Id { get; set; }

    public string? UserId { get; set; }

    public string? SubscriptionId { get; set; }

    public int? Status { get; set; }

    public int? NmbOfLicenses { get; set; }

    public DateTime? TheDate { get; set; }
}
