/*
 * Get-only list of branch resolve contributors, created empty, so contributors are added to it in
 * place.
 */
using System.Collections.Generic;

namespace gardenor.abp.multibranch;

public class BranchResolveOptions
{
    public List<IBranchResolveContributor> BranchResolvers { get; }

    public BranchResolveOptions()
    {
        BranchResolvers = new List<IBranchResolveContributor>();
    }
}
