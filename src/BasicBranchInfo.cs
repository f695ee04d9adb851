/*
 * Carries an optional branch id and an optional name as a read-only pair.
 */
using System;

namespace gardenor.abp.multibranch;

public class BasicBranchInfo
{
    public Guid? BranchId { get; }
    public string? Name { get; }

    public BasicBranchInfo(Guid? branchId, string? name = null)
    {
        BranchId = branchId;
        Name = name;
    }
}
