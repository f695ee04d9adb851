using System;
using gardenor.lims.multibranch;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

namespace gardenor.abp.multibranch.tests;

public static class TestApplication
{
    /// <summary>
    /// Starts the module as an ABP host does, after the test's own service configuration.
    /// </summary>
    public static IAbpApplicationWithInternalServiceProvider Start(Action<IServiceCollection>? configureServices = null)
    {
        var application = AbpApplicationFactory.Create<MultiBranchAbstractionsModule>(options => configureServices?.Invoke(options.Services));
        application.Initialize();
        return application;
    }
}
