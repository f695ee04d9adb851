/*
 * Runs the resolver, the default store and the configuration provider inside a started module.
 * Each case uses a store that holds only Lab-A and test contributors that set an identifier and a
 * handled flag. The cases check three things: the order in which contributors run and where the
 * loop stops, lookups by name and by id, and when the provider keeps its resolve result in the
 * scoped accessor.
 */
using System;
using System.Threading.Tasks;
using gardenor.abp.multibranch.configurationstore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace gardenor.abp.multibranch.tests;

public class BranchResolutionTests
{
    /// <summary>
    /// Shared by every test; its id is random, so lookups by id use LabA.Id. Assert.Same checks
    /// that the store returns this very instance.
    /// </summary>
    private static readonly BranchConfiguration LabA = new(Guid.NewGuid(), "Lab-A");

    private static IAbpApplicationWithInternalServiceProvider Start(params IBranchResolveContributor[] contributors)
    {
        return TestApplication.Start(services =>
        {
            services.Configure<DefaultBranchStoreOptions>(options => options.Branches = new[] { LabA });
            // Contributors are appended in argument order, which is the order the resolver runs
            // them.
            services.Configure<BranchResolveOptions>(options => options.BranchResolvers.AddRange(contributors));
        });
    }

    private static async Task<BranchResolveResult> ResolveAsync(params IBranchResolveContributor[] contributors)
    {
        using var application = Start(contributors);
        // The await completes before the using disposes the application, and each call gets its
        // own application, so contributors never carry over between cases.
        return await application.ServiceProvider.GetRequiredService<IBranchResolver>().ResolveBranchIdOrNameAsync();
    }

    [Fact]
    public async Task Resolver_runs_contributors_in_order_and_stops_at_the_first_that_resolves()
    {
        // "none" sets null without handling, so the loop goes on; "first" resolves, so "second"
        // never runs.
        var result = await ResolveAsync(new Contributor("none", null), new Contributor("first", "Lab-A"), new Contributor("second", "Lab-B"));

        Assert.Equal("Lab-A", result.BranchIdOrName);
        Assert.Equal(new[] { "none", "first" }, result.AppliedResolvers);
    }

    [Fact]
    public async Task Resolver_stops_on_an_empty_name_or_a_handled_context_and_gives_null_when_nothing_resolves()
    {
        // An empty string counts as resolved: the loop stops and returns "" rather than null.
        var empty = await ResolveAsync(new Contributor("empty", ""), new Contributor("after", "Lab-A"));
        Assert.Equal("", empty.BranchIdOrName);
        Assert.Equal(new[] { "empty" }, empty.AppliedResolvers);

        // Handled stops the loop even with no identifier, so null is returned and "after" never
        // runs.
        var handled = await ResolveAsync(new Contributor("handled", null, handled: true), new Contributor("after", "Lab-A"));
        Assert.Null(handled.BranchIdOrName);
        Assert.Equal(new[] { "handled" }, handled.AppliedResolvers);

        var nothing = await ResolveAsync(new Contributor("none", null));
        Assert.Null(nothing.BranchIdOrName);
        Assert.Equal(new[] { "none" }, nothing.AppliedResolvers);
    }

    [Fact]
    public async Task Store_finds_configured_branches_by_name_and_id_and_an_unconfigured_store_finds_nothing()
    {
        using (var application = Start())
        {
            var store = application.ServiceProvider.GetRequiredService<IBranchStore>();
            Assert.Same(LabA, await store.FindAsync("Lab-A"));
            Assert.Same(LabA, await store.FindAsync(LabA.Id));
        }

        // With no store options configured, both lookups are expected to give null rather than
        // throw.
        using (var application = TestApplication.Start())
        {
            var store = application.ServiceProvider.GetRequiredService<IBranchStore>();
            Assert.Null(await store.FindAsync("Lab-A"));
            Assert.Null(await store.FindAsync(LabA.Id));
        }
    }

    [Fact]
    public async Task Provider_returns_the_resolved_branch_by_id_or_name_and_keeps_the_result_only_when_asked()
    {
        // The Guid text parses, so the provider looks it up by id; "Lab-A" does not parse, so it
        // is looked up by name. Both reach the same branch.
        foreach (var requested in new[] { LabA.Id.ToString(), "Lab-A" })
        {
            using var application = Start(new Contributor("test", requested));
            using var scope = application.ServiceProvider.CreateScope();
            var provider = scope.ServiceProvider.GetRequiredService<IBranchConfigurationProvider>();
            var accessor = scope.ServiceProvider.GetRequiredService<IBranchResolveResultAccessor>();

            Assert.Same(LabA, await provider.GetAsync());
            // Without saveResolveResult the scoped accessor is left untouched.
            Assert.Null(accessor.Result);

            // The second call resolves again and now stores the result in the same scope's
            // accessor.
            Assert.Same(LabA, await provider.GetAsync(saveResolveResult: true));
            Assert.Equal(requested, accessor.Result!.BranchIdOrName);
        }
    }

    [Fact]
    public async Task Provider_returns_null_for_an_unknown_branch()
    {
        using var application = Start(new Contributor("test", "Lab-Z"));

        // "Lab-Z" is not a Guid and no branch has that name, so the result is null, not an
        // exception.
        Assert.Null(await application.ServiceProvider.GetRequiredService<IBranchConfigurationProvider>().GetAsync());
    }

    private class Contributor : IBranchResolveContributor
    {
        private readonly string? _branchIdOrName;
        private readonly bool _handled;

        public Contributor(string name, string? branchIdOrName, bool handled = false)
        {
            Name = name;
            _branchIdOrName = branchIdOrName;
            _handled = handled;
        }

        public string Name { get; }

        public Task ResolveAsync(IBranchResolveContext context)
        {
            context.BranchIdOrName = _branchIdOrName;
            // Both values are written on every call, so this contributor overwrites whatever an
            // earlier one left in the shared context.
            context.Handled = _handled;
            return Task.CompletedTask;
        }
    }
}
