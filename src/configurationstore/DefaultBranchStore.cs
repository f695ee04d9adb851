/*
 * Looks branches up in the array set in DefaultBranchStoreOptions and returns the first one whose
 * name or id matches, or null. The async overloads wrap the synchronous lookups in completed
 * tasks.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace gardenor.abp.multibranch.configurationstore;

/// <summary>
/// Finds branches among those configured in <see cref="DefaultBranchStoreOptions"/>.
/// </summary>
public class DefaultBranchStore : IBranchStore, ITransientDependency
{
    private readonly DefaultBranchStoreOptions _options;

    public DefaultBranchStore(IOptions<DefaultBranchStoreOptions> options)
    {
        _options = options.Value;
    }

    public Task<BranchConfiguration?> FindAsync(string name)
    {
        return Task.FromResult(Find(name));
    }

    public Task<BranchConfiguration?> FindAsync(Guid? id)
    {
        return Task.FromResult(Find(id));
    }

    public BranchConfiguration? Find(string name)
    {
        // Uses string equality, which is case-sensitive, so "lab-a" does not find "Lab-A". With
        // duplicate names, the earliest entry wins.
        return _options.Branches.FirstOrDefault(branch => branch.Name == name);
    }

    public BranchConfiguration? Find(Guid? id)
    {
        return _options.Branches.FirstOrDefault(branch => branch.Id == id);
    }
}
