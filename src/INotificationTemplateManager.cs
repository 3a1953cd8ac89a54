using System;
using System.Threading.Tasks;

namespace Ralronia.Abp.NotificationCenter;

/// <summary>
/// Manages notification templates.
///
/// This manager is responsible for retrieving, creating, modifying and deleting notification templates in the system.
/// </summary>
public interface INotificationTemplateManager
{
    /// <summary>
    /// Gets the available template for a specified notification and notification type.
    /// </summary>
    /// <param name="name">name of the template</param>
    /// <param name="type">type of the template | <see cref="Ralronia.Abp.Notifications.NotificationHandlerType"/> </param>
    Task<NotificationTemplate> GetTemplateAsync(string name, string type);

    /// <summary>
    /// Creates a new notification template, or updates an existing one.
    /// </summary>
    /// <param name="template">notification template </param>
    Task<NotificationTemplate> CreateOrUpdateTemplateAsync(NotificationTemplate template);

    /// <summary>
    /// Deletes an existing notification template.
    /// </summary>
    /// <param name="id">id of the template to be deleted</param>
    Task DeleteTemplateAsync(Guid id);
}
