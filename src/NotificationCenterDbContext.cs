/*
 * EF Core context with one table, for templates; callers supply the provider options, as with
 * SQLite here.
 */
using Microsoft.EntityFrameworkCore;

namespace Ralronia.Abp.NotificationCenter;

public class NotificationCenterDbContext : DbContext
{
    public NotificationCenterDbContext(DbContextOptions<NotificationCenterDbContext> options)
        : base(options)
    {
    }

    public DbSet<NotificationTemplate> NotificationTemplates { get; set; }
}
