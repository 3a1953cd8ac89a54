using System;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Ralronia.Abp.NotificationCenter;

/// <summary>
/// Represents a notification template entity in the system.
/// Notification templates are used to define how notifications should be formatted and presented to users.
/// </summary>
public class NotificationTemplate : BasicAggregateRoot<Guid>, IHasCreationTime, IMultiTenant
{
    /// <summary>
    /// Gets or sets the name of the notification template.
    /// Template name is used to identify and call the template in business code.
    /// </summary>
    public string TemplateName { get; set; }

    /// <summary>
    /// Gets or sets the template name for specific definition.
    /// </summary>
    public string NotificationDefinition { get; set; }

    /// <summary>
    /// Gets or sets the template name for specific type.
    /// </summary>
    public string NotificationType { get; set; }

    /// <summary>
    /// Gets or sets the content of the notification template.
    /// This content is used as the notification message sent to users receiving the notification.
    /// </summary>
    public string TemplateContent { get; set; }

    /// <summary>
    /// Gets or sets the creation time of the notification template.
    /// </summary>
    public DateTime CreationTime { get; set; }

    /// <summary>
    /// Gets or sets the tenant ID for multi-tenant applications.
    /// </summary>
    public Guid? TenantId { get; set; }
}
