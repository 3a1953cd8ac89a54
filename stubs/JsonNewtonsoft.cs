// Stand-in for Volo.Abp.Json.Newtonsoft: the module type alone.
using Volo.Abp.Modularity;

namespace Volo.Abp.Json.Newtonsoft;

public class AbpJsonNewtonsoftModule : AbpModule
{
}
