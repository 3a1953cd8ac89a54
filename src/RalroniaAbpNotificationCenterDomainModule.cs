/*
 * Declares the notification center domain module, so ABP loads the Newtonsoft JSON, DDD domain and
 * notification modules it depends on first.
 */
using Ralronia.Abp.Notifications;
using Volo.Abp.Json.Newtonsoft;
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Ralronia.Abp.NotificationCenter;

[DependsOn(
    typeof(AbpJsonNewtonsoftModule),
    typeof(AbpDddDomainModule),
    typeof(RalroniaAbpNotificationsModule),
    typeof(RalroniaAbpNotificationCenterDomainSharedModule)
    )]
public class RalroniaAbpNotificationCenterDomainModule : AbpModule
{
}
