// Stand-in for Volo.Abp.Auditing: only the members this module uses.
using System;

namespace Volo.Abp.Auditing;

public interface IHasCreationTime
{
    DateTime CreationTime { get; }
}
