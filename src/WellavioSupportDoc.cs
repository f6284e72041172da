using System;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Support Manual
/// </summary>
public partial class WellavioSupportDoc
{
    /// <summary>
    /// Document ID
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Key Index
    /// </summary>
    public string? KeyIndex { get; set; }

    /// <summary>
    /// Node Level Id
    /// </summary>
    public int? NodeLevel { get; set; }

    /// <summary>
    /// Description in Hebrew
    /// </summary>
    public string? DescriptionHe { get; set; }

    /// <summary>
    /// Description in English
    /// </summary>
    public string? DescriptionEn { get; set; }

    /// <summary>
    /// Url
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// DisplayStatus
    /// </summary>
    public int? DisplayStatus { get; set; }

    /// <summary>
    /// TopicId can be null, so a document may belong to no topic.
    /// </summary>
    public int? TopicId { get; set; }

    /// <summary>
    /// Topic is empty when TopicId is null or when the topic was not loaded.
    /// </summary>
    public virtual WellavioSupportTopic? Topic { get; set; }
}
