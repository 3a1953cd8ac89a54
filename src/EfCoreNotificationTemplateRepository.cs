/*
 * EF Core store for notification templates behind the repository interface, which ABP registers as
 * a transient service. Each write calls SaveChangesAsync straight away, so every call is its own
 * save.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.NotificationCenter;

public class EfCoreNotificationTemplateRepository : INotificationTemplateRepository, ITransientDependency
{
    private readonly NotificationCenterDbContext _dbContext;

    public EfCoreNotificationTemplateRepository(NotificationCenterDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<NotificationTemplate> GetByNameAndTypeAsync(string name, string type)
    {
        // Returns null when nothing matches. Both fields compare with ==, so on SQLite a type that
        // differs only in case finds nothing, as the tests expect.
        return await _dbContext.NotificationTemplates
            .FirstOrDefaultAsync(t => t.TemplateName == name && t.NotificationType == type).ConfigureAwait(false);
    }

    /// <summary>
    /// EF Core gives an empty Guid key a new value when the entity is added.
    /// </summary>
    public async Task<NotificationTemplate> InsertAsync(NotificationTemplate entity)
    {
        _dbContext.NotificationTemplates.Add(entity);
        await _dbContext.SaveChangesAsync().ConfigureAwait(false);
        return entity;
    }

    public async Task<NotificationTemplate> UpdateAsync(NotificationTemplate entity)
    {
        _dbContext.NotificationTemplates.Update(entity);
        await _dbContext.SaveChangesAsync().ConfigureAwait(false);
        return entity;
    }

    public async Task DeleteAsync(Guid id)
    {
        // Runs a single DELETE in the database without loading or tracking the row, so an unknown
        // id deletes nothing and raises no error.
        await _dbContext.NotificationTemplates.Where(t => t.Id == id).ExecuteDeleteAsync().ConfigureAwait(false);
    }
}
