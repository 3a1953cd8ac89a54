/*
 * Passes template lookups, saves and deletes straight to the template repository, adding no
 * validation or caching of its own. Saving chooses between insert and update by looking only at
 * the template's Id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.NotificationCenter;

/// <summary>
/// Manages notification templates.
///
/// This manager is responsible for retrieving, creating, modifying and deleting notification templates in the system.
/// </summary>
public class NotificationTemplateManager : INotificationTemplateManager, ITransientDependency
{
    private readonly INotificationTemplateRepository _repository;

    public NotificationTemplateManager(INotificationTemplateRepository repository)
    {
        _repository = repository;
    }
    public async Task<NotificationTemplate> GetTemplateAsync(string name, string type)
    {
        return await _repository.GetByNameAndTypeAsync(name, type).ConfigureAwait(false);
    }

    public async Task<NotificationTemplate> CreateOrUpdateTemplateAsync(NotificationTemplate template)
    {
        // An empty Guid marks a template that has not been stored yet, so it is inserted; any
        // other Id is treated as an existing template and updated.
        if (template.Id == Guid.Empty)
        {
            return await _repository.InsertAsync(template).ConfigureAwait(false);
        }
        else
        {
            return await _repository.UpdateAsync(template).ConfigureAwait(false);
        }
    }

    public async Task DeleteTemplateAsync(Guid id)
    {
        await _repository.DeleteAsync(id).ConfigureAwait(false);
    }
}
