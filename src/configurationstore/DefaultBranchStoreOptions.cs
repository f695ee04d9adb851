/*
 * Options listing statically configured branches; the array starts empty rather than null.
 */
using System;

namespace gardenor.abp.multibranch.configurationstore;

public class DefaultBranchStoreOptions
{
    public BranchConfiguration[] Branches { get; set; }

    public DefaultBranchStoreOptions()
    {
        Branches = Array.Empty<BranchConfiguration>();
    }
}
