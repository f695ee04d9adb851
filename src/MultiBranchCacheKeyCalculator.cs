/*
 * Builds tenant- and user-scoped cache keys for a user's branches.
 */
using System;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

public class MultiBranchCacheKeyCalculator : IMultiBranchCacheKeyCalculator, ITransientDependency
{
    public string GetUserBranchesCacheKey(Guid? tenantId, Guid userId)
    {
        // A null tenant id interpolates as an empty string, which gives userbranchs:t::i:{userId}.
        return $"userbranchs:t:{tenantId}:i:{userId}";
    }
}
