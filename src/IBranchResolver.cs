/*
 * Contract for resolving the current branch id or name asynchronously.
 */
using System.Threading.Tasks;

namespace gardenor.abp.multibranch;

public interface IBranchResolver
{
    Task<BranchResolveResult> ResolveBranchIdOrNameAsync();
}
