using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

public class BranchConfigurationProvider : IBranchConfigurationProvider, ITransientDependency
{
    private readonly IBranchResolver _branchResolver;
    private readonly IBranchStore _branchStore;
    private readonly IBranchResolveResultAccessor _branchResolveResultAccessor;

    public BranchConfigurationProvider(IBranchResolver branchResolver, IBranchStore branchStore, IBranchResolveResultAccessor branchResolveResultAccessor)
    {
        _branchResolver = branchResolver;
        _branchStore = branchStore;
        _branchResolveResultAccessor = branchResolveResultAccessor;
    }

    /// <summary>
    /// Returns the resolved branch from the store, looked up by id when the identifier reads as a
    /// Guid and by name otherwise; null when nothing was resolved or the store has no such branch.
    /// </summary>
    public async Task<BranchConfiguration> GetAsync(bool saveResolveResult = false)
    {
        var resolveResult = await _branchResolver.ResolveBranchIdOrNameAsync();
        if (saveResolveResult)
        {
            _branchResolveResultAccessor.Result = resolveResult;
        }

        if (resolveResult.BranchIdOrName == null)
        {
            return null!;
        }

        var branch = Guid.TryParse(resolveResult.BranchIdOrName, out var id)
            ? await _branchStore.FindAsync(id)
            : await _branchStore.FindAsync(resolveResult.BranchIdOrName);
        return branch!;
    }
}
