/*
 * Starts the module with no extra configuration and checks what it registers. It expects a
 * MultiBranch resource with English as default culture and one virtual JSON folder, whose en.json
 * a registered file set serves. It also checks the cache key format for a user's branches.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.VirtualFileSystem;
using Xunit;

namespace gardenor.abp.multibranch.tests;

public class ModuleTests
{
    [Fact]
    public void Started_module_has_its_resource_and_serves_its_json_texts()
    {
        using var application = TestApplication.Start();
        var services = application.ServiceProvider;

        var resource = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources["MultiBranch"];
        Assert.Equal("en", resource.DefaultCultureName);
        Assert.Equal("/gardenor/abp/multibranch/localization", Assert.Single(resource.VirtualJsonPaths));

        var fileSets = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
        // The file set serves embedded files, so this holds only when en.json is embedded in the
        // module's assembly under that path.
        Assert.Contains(fileSets, f => f.GetFileInfo("/gardenor/abp/multibranch/localization/en.json").Exists);
    }

    [Fact]
    public void Cache_key_calculator_leaves_the_tenant_segment_empty_for_host_users()
    {
        using var application = TestApplication.Start();
        var calculator = application.ServiceProvider.GetRequiredService<IMultiBranchCacheKeyCalculator>();
        var userId = Guid.NewGuid();
        var tenantId = Guid.NewGuid();

        // For a host user the tenant segment is empty, which leaves "t::" in the key.
        Assert.Equal($"userbranchs:t::i:{userId}", calculator.GetUserBranchesCacheKey(null, userId));
        Assert.Equal($"userbranchs:t:{tenantId}:i:{userId}", calculator.GetUserBranchesCacheKey(tenantId, userId));
    }
}
