/*
 * Contract for building the cache key for a user's branches within a tenant.
 */
using System;

namespace gardenor.abp.multibranch;

public interface IMultiBranchCacheKeyCalculator
{
    string GetUserBranchesCacheKey(Guid? tenantId, Guid userId);
}
