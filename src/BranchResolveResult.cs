using System.Collections.Generic;

namespace gardenor.abp.multibranch;

public class BranchResolveResult
{
    /// <summary>
    /// Resolved name.
    /// </summary>
    public string? BranchIdOrName { get; set; }

    /// <summary>
    /// Resolvers applied so far including successful and unsuccessful ones.
    /// </summary>
    public List<string>? AppliedResolvers { get; }

    public BranchResolveResult()
    {
        // Starts empty so resolvers can append their names without a null check.
        AppliedResolvers = new List<string>();
    }

}
