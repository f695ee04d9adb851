// Does the host's part for MultiBranchAbstractionsModule: starts it in ABP and runs its jobs on the
// command line's input. Usage: <requested branch id or name> [<branch name>...]
using System;
using System.Linq;
using gardenor.abp.multibranch;
using gardenor.lims.multibranch;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.VirtualFileSystem;

using var application = AbpApplicationFactory.Create<MultiBranchAbstractionsModule>();
application.Initialize();
var services = application.ServiceProvider;

var resource = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources["MultiBranch"];
Console.WriteLine($"Resource {resource.ResourceName}: culture {resource.DefaultCultureName}, texts from {string.Join(", ", resource.VirtualJsonPaths)}");
const string enJson = "/gardenor/abp/multibranch/localization/en.json";
var served = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets.Any(f => f.GetFileInfo(enJson).Exists);
Console.WriteLine($"{enJson} served: {served}");

var cacheKeys = services.GetRequiredService<IMultiBranchCacheKeyCalculator>();
var userId = Guid.NewGuid();
Console.WriteLine($"User branches cache key, host user: {cacheKeys.GetUserBranchesCacheKey(null, userId)}");
Console.WriteLine($"User branches cache key, tenant user: {cacheKeys.GetUserBranchesCacheKey(Guid.NewGuid(), userId)}");
