/*
 * Reads the current branch from the accessor and switches it for a stretch of code. With the
 * AsyncLocal accessor registered as a singleton, every instance of this transient service sees the
 * same branch within one async flow.
 */
using System;
using Volo.Abp;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

public class CurrentBranch : ICurrentBranch, ITransientDependency
{
    private readonly ICurrentBranchAccessor _currentBranchAccessor;

    public CurrentBranch(ICurrentBranchAccessor currentBranchAccessor)
    {
        _currentBranchAccessor = currentBranchAccessor;
    }

    public bool IsAvailable => Id.HasValue;

    public Guid? Id => _currentBranchAccessor.Current?.BranchId;

    public string? Name => _currentBranchAccessor.Current?.Name;

    /// <summary>
    /// Disposing the returned handle puts back the branch that was current before.
    /// </summary>
    public IDisposable Change(Guid? id, string? name = null)
    {
        var previous = _currentBranchAccessor.Current;
        _currentBranchAccessor.Current = new BasicBranchInfo(id, name);
        // Each handle restores the branch it replaced, so nested switches must be disposed
        // innermost first.
        return new DisposeAction(() => _currentBranchAccessor.Current = previous);
    }
}
