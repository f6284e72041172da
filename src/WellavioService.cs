using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Available services
/// </summary>
public partial class WellavioService
{
    /// <summary>
    /// Id is the local key. GemeniServiceId and PathTypeId hold the matching values in the other
    /// system, and PathTypeId is text, not a number.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// field service id in gemeni
    /// </summary>
    public int? GemeniServiceId { get; set; }

    /// <summary>
    /// path type id from gemeni paths table
    /// </summary>
    public string? PathTypeId { get; set; }

    /// <summary>
    /// description
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// Is active for sell
    /// </summary>
    public bool? Active { get; set; }

    /// <summary>
    /// pack to which the service belongs
    /// </summary>
    public int? Pack { get; set; }

    /// <summary>
    /// -1 for test company
    /// </summary>
    public int? Company { get; set; }

    /// <summary>
    /// Abi package type id.only for users with synchronizations
    /// </summary>
    public int? Type { get; set; }

    /// <summary>
    /// If it belongs to the Hp package
    /// </summary>
    public int? IsHp { get; set; }

    /// <summary>
    /// DisplayName can be null, so callers must fall back to Description or another field.
    /// </summary>
    public string? DisplayName { get; set; }
}
