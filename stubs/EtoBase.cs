// Stand-in for EtoBase of the ABP domain package (Volo.Abp.Ddd.Domain), which is not served here:
// the base class of event transfer objects.
using System;

namespace Volo.Abp.Domain.Entities.Events.Distributed;

[Serializable]
public abstract class EtoBase
{
}
