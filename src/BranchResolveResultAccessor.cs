using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

/// <summary>
/// Keeps the resolve result for later reads within one service scope.
/// </summary>
public class BranchResolveResultAccessor : IBranchResolveResultAccessor, IScopedDependency
{
    public BranchResolveResult? Result { get; set; }
}
