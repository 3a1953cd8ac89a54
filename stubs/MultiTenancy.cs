// Stand-in for Volo.Abp.MultiTenancy: only the members this module uses.
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
