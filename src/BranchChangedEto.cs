/*
 * Distributed event payload naming the branch, the acting user, the UI culture and the tenant,
 * published under the name BranchChangedEto.
 */
using System;
using Volo.Abp.Domain.Entities.Events.Distributed;
using Volo.Abp.EventBus;

namespace gardenor.abp.multibranch;

[Serializable]
[EventName("BranchChangedEto")]
public sealed class BranchChangedEto : EtoBase
{
    public Guid? BranchId { get; set; }
    public Guid? CurrentUserId { get; set; }
    public string? CurrentUICultureName { get; set; }
    public Guid TenantId { get; set; }
}
