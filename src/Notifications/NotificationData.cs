/*
 * Named values a template can read; the map starts empty.
 */
using System.Collections.Generic;

namespace Ralronia.Abp.Notifications;

public class NotificationData
{
    public Dictionary<string, object> Properties { get; set; } = new Dictionary<string, object>();
}
