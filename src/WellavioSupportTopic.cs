using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

/// <summary>
/// Manual topics
/// </summary>
public partial class WellavioSupportTopic
{
    /// <summary>
    /// Topic id
    /// </summary>
    public int TopicId { get; set; }

    /// <summary>
    /// Topic name
    /// </summary>
    public string? TopicName { get; set; }

    /// <summary>
    /// The documents under this topic. The list starts empty on a new object.
    /// </summary>
    public virtual ICollection<WellavioSupportDoc> WellavioSupportDocs { get; set; } = new List<WellavioSupportDoc>();
}
