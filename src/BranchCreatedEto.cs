/*
 * Distributed event payload with a branch's id and name, published under a dotted event name.
 */
using System;
using Volo.Abp.Domain.Entities.Events.Distributed;
using Volo.Abp.EventBus;

namespace gardenor.abp.multibranch;

[Serializable]
[EventName("gardenor.multi_branch.branch.created")]
public class BranchCreatedEto : EtoBase
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
