// Does the host's part for MultiBranchAbstractionsModule: starts it in ABP and resolves a branch
// from the command line. Usage: <requested branch id or name> [<branch name>...]
using System;
using System.Linq;
using System.Threading.Tasks;
using gardenor.abp.multibranch;
using gardenor.abp.multibranch.configurationstore;
using gardenor.lims.multibranch;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.VirtualFileSystem;

// With no arguments there is nothing to resolve, so the usage is printed and the process exits
// with code 1.
if (args.Length == 0)
{
    Console.WriteLine("Usage: <requested branch id or name> [<branch name>...]");
    return 1;
}

using var application = AbpApplicationFactory.Create<MultiBranchAbstractionsModule>(options =>
{
    // Each extra argument becomes a configured branch with a fresh random id. An id seen on an
    // earlier run therefore finds nothing, and only names can match. For example, the arguments
    // Lab-A Lab-A Lab-B configure Lab-A and Lab-B and request Lab-A by name.
    options.Services.Configure<DefaultBranchStoreOptions>(store =>
        store.Branches = args.Skip(1).Select(name => new BranchConfiguration(Guid.NewGuid(), name)).ToArray());
    options.Services.Configure<BranchResolveOptions>(resolve =>
        resolve.BranchResolvers.Add(new CommandLineBranchResolveContributor(args[0])));
});
application.Initialize();
var services = application.ServiceProvider;

// The dictionary indexer throws if no resource named MultiBranch was registered.
var resource = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources["MultiBranch"];
Console.WriteLine($"Resource {resource.ResourceName}: culture {resource.DefaultCultureName}, texts from {string.Join(", ", resource.VirtualJsonPaths)}");
const string enJson = "/gardenor/abp/multibranch/localization/en.json";
var served = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets.Any(f => f.GetFileInfo(enJson).Exists);
Console.WriteLine($"{enJson} served: {served}");

var cacheKeys = services.GetRequiredService<IMultiBranchCacheKeyCalculator>();
var userId = Guid.NewGuid();
// A null tenant leaves the tenant segment of the key empty, as the module tests expect.
Console.WriteLine($"User branches cache key, host user: {cacheKeys.GetUserBranchesCacheKey(null, userId)}");
Console.WriteLine($"User branches cache key, tenant user: {cacheKeys.GetUserBranchesCacheKey(Guid.NewGuid(), userId)}");

// The resolve result accessor is scoped, so the provider and the accessor must come from the same
// scope for the saved result to be read back.
using var scope = services.CreateScope();
// Saving the result is what makes Result non-null on the next line.
var branch = await scope.ServiceProvider.GetRequiredService<IBranchConfigurationProvider>().GetAsync(saveResolveResult: true);
var resolveResult = scope.ServiceProvider.GetRequiredService<IBranchResolveResultAccessor>().Result!;
// AppliedResolvers names the contributors in the order they ran, up to the one that stopped the
// loop.
Console.WriteLine($"Resolved: {resolveResult.BranchIdOrName ?? "nothing"} (applied: {string.Join(", ", resolveResult.AppliedResolvers!)})");
// For example, requesting Lab-Z when only Lab-A is configured ends here, with exit code 0.
if (branch == null)
{
    Console.WriteLine("Branch: none");
    return 0;
}

Console.WriteLine($"Branch: {branch.Id} {branch.Name}, active: {branch.IsActive}");
var currentBranch = services.GetRequiredService<ICurrentBranch>();
// The switch lasts until the handle is disposed at the end of the block. Disposing it puts back
// the branch that was current before, here none.
using (currentBranch.Change(branch.Id, branch.Name))
{
    Console.WriteLine($"Current branch inside the switch: {currentBranch.Id} {currentBranch.Name}, available: {currentBranch.IsAvailable}, GetId(): {currentBranch.GetId()}");
}

Console.WriteLine($"Current branch after the switch: available: {currentBranch.IsAvailable}");
// With no branch current, GetId throws AbpException, and its message is printed.
try
{
    currentBranch.GetId();
}
catch (AbpException exception)
{
    Console.WriteLine($"GetId(): {exception.Message}");
}

return 0;

/// <summary>
/// Hands in the branch id or name requested on the command line.
/// </summary>
class CommandLineBranchResolveContributor : IBranchResolveContributor
{
    private readonly string _branchIdOrName;

    public CommandLineBranchResolveContributor(string branchIdOrName)
    {
        _branchIdOrName = branchIdOrName;
    }

    public string Name => "CommandLine";

    public Task ResolveAsync(IBranchResolveContext context)
    {
        // Sets only the identifier and never Handled. The value it sets ends the resolver loop at
        // this contributor.
        context.BranchIdOrName = _branchIdOrName;
        return Task.CompletedTask;
    }
}
