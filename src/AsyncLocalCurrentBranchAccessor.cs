using System.Threading;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

/// <summary>
/// Keeps the current branch in an AsyncLocal, so each async flow sees its own branch.
/// </summary>
public class AsyncLocalCurrentBranchAccessor : ICurrentBranchAccessor, ISingletonDependency
{
    private readonly AsyncLocal<BasicBranchInfo?> _current = new();

    public BasicBranchInfo? Current
    {
        get => _current.Value;
        set => _current.Value = value;
    }
}
