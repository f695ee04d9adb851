/*
 * Adds GetId to ICurrentBranch, which returns the id as a plain Guid and throws AbpException when
 * the id is null.
 */
using System;
using Volo.Abp;

namespace gardenor.abp.multibranch;

public static class CurrentBranchExtensions
{
    public static Guid GetId(this ICurrentBranch currentBranch)
    {
        Check.NotNull(currentBranch, nameof(currentBranch));
        if (!currentBranch.Id.HasValue)
        {
            throw new AbpException("Current Branch Id is not available!");
        }

        return currentBranch.Id.Value;
    }
}
