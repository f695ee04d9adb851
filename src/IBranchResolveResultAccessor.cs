/*
 * Gets or sets a branch resolve result, which may be null.
 */
namespace gardenor.abp.multibranch;

public interface IBranchResolveResultAccessor
{
    BranchResolveResult? Result { get; set; }
}
