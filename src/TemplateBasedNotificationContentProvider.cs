/*
 * Builds the message for one notification and handler type. It finds a stored template, gathers
 * the notification's data, and renders the template with that data's properties. The handler type
 * enum is turned into its string name to match the stored template type. A missing template gives
 * an empty message rather than an error.
 */
using System;
using System.Threading.Tasks;
using Ralronia.Abp.Notifications;
using Microsoft.Extensions.Logging;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.NotificationCenter;

public class TemplateBasedNotificationContentProvider : INotificationContentProvider, ITransientDependency
{
    private readonly INotificationTemplateManager _templateManager;
    private readonly ITemplateProcessor _templateProcessor;
    private readonly INotificationDataProvider _notificationDataProvider;
    private readonly ILogger<TemplateBasedNotificationContentProvider> _logger;

    public TemplateBasedNotificationContentProvider(
        INotificationTemplateManager templateManager,
        ITemplateProcessor templateProcessor,
        INotificationDataProvider notificationDataProvider,
        ILogger<TemplateBasedNotificationContentProvider> logger)
    {
        _templateManager = templateManager;
        _templateProcessor = templateProcessor;
        _notificationDataProvider = notificationDataProvider;
        _logger = logger;
    }

    public async Task<(string Message, NotificationData Data)> GetContentAsync(
        string notificationName,
        NotificationHandlerType handlerType,
        NotificationData data,
        Guid[] userIds)
    {
        var template = await _templateManager.GetTemplateAsync(notificationName, handlerType.ToString()).ConfigureAwait(false);
        // A null lookup is not treated as an error: it is logged as a warning and answered with an
        // empty message and new, empty data.
        if (template == null)
        {
            _logger.LogWarning($"Template not found for notification: {notificationName}, handler type: {handlerType}");
            return (string.Empty, new NotificationData());
        }

        var extractedData = await _notificationDataProvider.GetNotificationDataAsync(notificationName, data, userIds).ConfigureAwait(false);
        // Only the Properties of the extracted data fill the template, but the whole extracted
        // data object is returned alongside the message.
        var message = await _templateProcessor.ProcessTemplateAsync(template.TemplateContent, extractedData.Properties).ConfigureAwait(false);

        return (message, extractedData);
    }
}
