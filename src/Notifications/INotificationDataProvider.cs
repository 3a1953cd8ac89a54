/*
 * Contract for supplying the data for a named notification and its recipients.
 */
using System;
using System.Threading.Tasks;

namespace Ralronia.Abp.Notifications;

public interface INotificationDataProvider
{
    Task<NotificationData> GetNotificationDataAsync(string notificationName, NotificationData data, Guid[] userIds);
}
