using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

public interface IBranchResolveContext : IServiceProviderAccessor
{
    /// <summary>
    /// String identifier of the current branch.
    /// This can be tried to get from http headers and other locations to resolve the branch.
    /// It can be resolved later using branchId!
    /// </summary>
    string? BranchIdOrName { get; set; }

    /// <summary>
    /// Set true if we already know that there is no branch.
    /// This can be helpful when you find the user information, but don't want to execute other branch resolvers.
    /// </summary>
    bool Handled { get; set; }
    
}
