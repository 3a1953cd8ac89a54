/*
 * Extends the Guid-keyed repository for notification templates with a lookup by name and type
 * strings.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Ralronia.Abp.NotificationCenter;

public interface INotificationTemplateRepository : IRepository<NotificationTemplate, Guid>
{
    Task<NotificationTemplate> GetByNameAndTypeAsync(string name, string type);
}
