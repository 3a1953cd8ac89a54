/*
 * Renders template text with Scriban, parsing it again on each call. As the tests show, each
 * dictionary key becomes a template variable, so "{{ order }}" renders as 42.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Scriban;
using Volo.Abp.DependencyInjection;

namespace Ralronia.Abp.Notifications;

public class ScribanTemplateProcessor : ITemplateProcessor, ITransientDependency
{
    public async Task<string> ProcessTemplateAsync(string templateContent, Dictionary<string, object> properties)
    {
        return await Template.Parse(templateContent).RenderAsync(properties).ConfigureAwait(false);
    }
}
