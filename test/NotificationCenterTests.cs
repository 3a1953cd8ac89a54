/*
 * Tests the template manager and content provider end to end on an in-memory SQLite database. Each
 * instance opens one connection, starts the ABP application over it and creates the schema.
 * Because xUnit builds a new instance for every test, each test starts with no templates. The
 * helpers resolve services from fresh scopes and always use the template name OrderShipped, so
 * only the channel type and content vary.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Ralronia.Abp.Notifications;
using Volo.Abp;
using Xunit;

namespace Ralronia.Abp.NotificationCenter.Tests;

public class NotificationCenterTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database lasts only while a connection to it stays open, so this one
    /// connection holds the test's data.
    /// </summary>
    private readonly SqliteConnection _connection = new SqliteConnection("Data Source=:memory:");
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    public NotificationCenterTests()
    {
        // Opened before EF Core uses it. A closed connection would be opened and closed for each
        // operation, and the in-memory database would be lost between operations.
        _connection.Open();
        _application = AbpApplicationFactory.Create<RalroniaAbpNotificationCenterDomainModule>(options =>
            options.Services.AddDbContext<NotificationCenterDbContext>(o => o.UseSqlite(_connection)));
        _application.Initialize();
        Get<NotificationCenterDbContext>().Database.EnsureCreated();
    }

    // Each call gets a new scope, so nothing is read back from another call's tracked entities.
    private T Get<T>() => _application.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>
    /// Sends a new entity with an empty Id each time, so each call saves a fresh template.
    /// </summary>
    private Task<NotificationTemplate> SaveAsync(string type, string content) =>
        Get<INotificationTemplateManager>().CreateOrUpdateTemplateAsync(new NotificationTemplate
        {
            TemplateName = "OrderShipped",
            NotificationType = type,
            TemplateContent = content
        });

    private Task<NotificationTemplate> FindAsync(string type) =>
        Get<INotificationTemplateManager>().GetTemplateAsync("OrderShipped", type);

    [Fact]
    public async Task Saves_templates_and_finds_each_by_name_and_exact_type()
    {
        var email = await SaveAsync("Email", "mail");
        await SaveAsync("Sms", "text");

        // A non-empty Id shows that a key was assigned on insert.
        Assert.NotEqual(Guid.Empty, email.Id);
        Assert.Equal(email.Id, (await FindAsync("Email")).Id);
        Assert.Equal("text", (await FindAsync("Sms")).TemplateContent);
        // A lowercase type finds nothing, which shows that the type match is case-sensitive.
        Assert.Null(await FindAsync("email"));
    }

    [Fact]
    public async Task Updates_a_saved_template_under_the_same_id()
    {
        var template = await SaveAsync("Email", "old");
        template.TemplateContent = "new";
        // Passes the same instance back through a new scope; the assertions check that the row
        // keeps its Id and gets the new content.
        await Get<INotificationTemplateManager>().CreateOrUpdateTemplateAsync(template);

        var found = await FindAsync("Email");
        Assert.Equal(template.Id, found.Id);
        Assert.Equal("new", found.TemplateContent);
    }

    [Fact]
    public async Task Deletes_a_template_and_ignores_an_unknown_id()
    {
        var template = await SaveAsync("Email", "mail");
        // A random Guid matches no row, so the call must succeed and leave the saved template in
        // place.
        await Get<INotificationTemplateManager>().DeleteTemplateAsync(Guid.NewGuid());
        Assert.NotNull(await FindAsync("Email"));

        await Get<INotificationTemplateManager>().DeleteTemplateAsync(template.Id);
        Assert.Null(await FindAsync("Email"));
    }

    [Fact]
    public async Task Builds_the_message_from_the_channel_template_and_an_empty_one_without_it()
    {
        await SaveAsync("Email", "Order {{ order }} for {{ user }}");
        var data = new NotificationData();
        data.Properties["order"] = 42;
        data.Properties["user"] = "Ada";
        var provider = Get<INotificationContentProvider>();

        var (message, filledFrom) = await provider.GetContentAsync("OrderShipped", NotificationHandlerType.Email, data, new Guid[0]);
        Assert.Equal("Order 42 for Ada", message);
        Assert.Equal(42, filledFrom.Properties["order"]);

        // Sms has no template, so the message is empty and the returned data holds none of the
        // supplied properties.
        var (empty, emptyData) = await provider.GetContentAsync("OrderShipped", NotificationHandlerType.Sms, data, new Guid[0]);
        Assert.Equal(string.Empty, empty);
        Assert.Empty(emptyData.Properties);
    }

    public void Dispose()
    {
        _application.Dispose();
        // Closed after the application is disposed, which discards the in-memory database.
        _connection.Dispose();
    }
}
