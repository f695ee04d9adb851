/*
 * A named resolver step that writes what it finds into the resolve context.
 */
using System.Threading.Tasks;

namespace gardenor.abp.multibranch;

public interface IBranchResolveContributor
{
    string Name { get; }

    Task ResolveAsync(IBranchResolveContext context);
}
