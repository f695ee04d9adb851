/*
 * Contract for getting a branch configuration asynchronously, optionally saving the resolve
 * result.
 */
using System.Threading.Tasks;

namespace gardenor.abp.multibranch;

public interface IBranchConfigurationProvider
{
    Task<BranchConfiguration> GetAsync(bool saveResolveResult = false);
}
