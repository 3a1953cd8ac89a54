/*
 * Command-line demo that saves args[1] as the Email template named args[0], creating the template
 * when none is found, and then prints the message built for Email and for Sms from sample user and
 * order values. It starts the ABP domain module over a SQLite file and creates the schema before
 * any service reads the database.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Ralronia.Abp.NotificationCenter;
using Ralronia.Abp.Notifications;
using Volo.Abp;

using var application = AbpApplicationFactory.Create<RalroniaAbpNotificationCenterDomainModule>(options =>
    options.Services.AddDbContext<NotificationCenterDbContext>(o => o.UseSqlite("Data Source=notifications.db")));
application.Initialize();
var services = application.ServiceProvider;
// EnsureCreated only creates a missing database and its tables; it leaves an existing schema
// unchanged.
services.GetRequiredService<NotificationCenterDbContext>().Database.EnsureCreated();

var email = NotificationHandlerType.Email.ToString();
var manager = services.GetRequiredService<INotificationTemplateManager>();
var template = await manager.GetTemplateAsync(args[0], email).ConfigureAwait(false)
    ?? new NotificationTemplate { TemplateName = args[0], NotificationType = email };
template.TemplateContent = args[1];
template = await manager.CreateOrUpdateTemplateAsync(template).ConfigureAwait(false);
Console.WriteLine($"Template {template.Id}: {template.TemplateContent}");

var data = new NotificationData();
data.Properties["user"] = "Ada";
data.Properties["order"] = 42;
var provider = services.GetRequiredService<INotificationContentProvider>();
foreach (var type in new[] { NotificationHandlerType.Email, NotificationHandlerType.Sms })
{
    // The tests expect an empty message for a channel with no saved template, so the Sms line
    // stays blank unless one exists.
    var (message, _) = await provider.GetContentAsync(args[0], type, data, new Guid[0]).ConfigureAwait(false);
    Console.WriteLine($"{type}: {message}");
}
