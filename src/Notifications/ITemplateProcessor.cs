/*
 * Contract for turning template text and a property map into message text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ralronia.Abp.Notifications;

public interface ITemplateProcessor
{
    Task<string> ProcessTemplateAsync(string templateContent, Dictionary<string, object> properties);
}
