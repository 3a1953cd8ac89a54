/*
 * Contract for building one notification's message on one channel and returning it with the data
 * used.
 */
using System;
using System.Threading.Tasks;

namespace Ralronia.Abp.Notifications;

public interface INotificationContentProvider
{
    Task<(string Message, NotificationData Data)> GetContentAsync(
        string notificationName,
        NotificationHandlerType handlerType,
        NotificationData data,
        Guid[] userIds);
}
