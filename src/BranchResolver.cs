/*
 * Asks each configured contributor in turn to fill one shared resolve context. It reports the
 * identifier the context ends with, together with the names of the contributors that ran. A later
 * contributor runs only while the earlier ones have left the context unresolved and not handled.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch;

public class BranchResolver : IBranchResolver, ITransientDependency
{
    private readonly IServiceProvider _serviceProvider;
    private readonly BranchResolveOptions _options;

    public BranchResolver(IServiceProvider serviceProvider, IOptions<BranchResolveOptions> options)
    {
        _serviceProvider = serviceProvider;
        _options = options.Value;
    }

    /// <summary>
    /// Runs the contributors in list order until one resolves the branch or marks it handled.
    /// </summary>
    public async Task<BranchResolveResult> ResolveBranchIdOrNameAsync()
    {
        var result = new BranchResolveResult();
        var context = new BranchResolveContext(_serviceProvider);

        foreach (var resolver in _options.BranchResolvers)
        {
            // The name is recorded before the contributor runs, so the contributor that stops the
            // loop is the last entry in the list.
            result.AppliedResolvers!.Add(resolver.Name);
            await resolver.ResolveAsync(context);
            if (context.HasResolvedBranchOrDefault())
            {
                break;
            }
        }

        // The result is whatever the context holds after the last contributor ran. A handled stop
        // with no identifier therefore gives null.
        result.BranchIdOrName = context.BranchIdOrName;
        return result;
    }
}
