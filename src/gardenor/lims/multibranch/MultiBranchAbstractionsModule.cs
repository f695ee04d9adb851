/*
 * Module that embeds this assembly's files into the virtual file system and registers the
 * MultiBranch localization resource with English as its default culture.
 */
using gardenor.abp.multibranch.localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace gardenor.lims.multibranch;

[DependsOn(typeof(AbpVirtualFileSystemModule), typeof(AbpLocalizationModule))]
public class MultiBranchAbstractionsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options => { options.FileSets.AddEmbedded<MultiBranchAbstractionsModule>(); });

        Configure<AbpLocalizationOptions>(options =>
        {
            // The JSON is read from the embedded files registered above, so that registration must
            // include this path.
            options.Resources
                .Add<MultiBranchResource>("en")
                .AddVirtualJson("/gardenor/abp/multibranch/localization");
        });
    }
}
