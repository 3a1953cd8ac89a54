namespace Ralronia.Abp.Notifications;

/// <summary>
/// The channels a notification is sent through.
/// </summary>
public enum NotificationHandlerType
{
    Email,
    Sms,
    SignalR
}
