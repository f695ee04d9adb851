using System;

namespace gardenor.abp.multibranch;

public class BranchResolveContext : IBranchResolveContext
{
    /// <summary>
    /// The requested service provider.
    /// </summary>
    public IServiceProvider ServiceProvider { get; }

    /// <summary>
    /// String identifier of the current branch.
    /// This can be tried to get from http headers and other locations to resolve the branch.
    /// It can be resolved later using branchId!
    /// </summary>
    public string? BranchIdOrName { get; set; }

    /// <summary>
    /// Set true if we already know that there is no branch.
    /// This can be helpful when you find the branch information, but don't want to execute other branch resolvers.
    /// </summary>
    public bool Handled { get; set; }

    /// <summary>
    /// True once a resolver has either found an identifier or marked the request handled with no
    /// branch; callers can stop running further resolvers then.
    /// </summary>
    public bool HasResolvedBranchOrDefault()
    {
        // An empty string still counts as resolved, since only null is treated as missing.
        return Handled || BranchIdOrName != null;
    }

    /// <summary>
    /// The service provider lets resolvers obtain scoped services during resolution.
    /// </summary>
    public BranchResolveContext(IServiceProvider serviceProvider)
    {
        ServiceProvider = serviceProvider;
    }

}
