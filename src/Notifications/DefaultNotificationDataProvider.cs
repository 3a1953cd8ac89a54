using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.Notifications;

/// <summary>
/// Hands back the data it is given; an application that needs more registers its own provider.
/// </summary>
public class DefaultNotificationDataProvider : INotificationDataProvider, ITransientDependency
{
    public Task<NotificationData> GetNotificationDataAsync(string notificationName, NotificationData data, Guid[] userIds)
    {
        return Task.FromResult(data);
    }
}
