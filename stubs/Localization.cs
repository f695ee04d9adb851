// Stand-in for the ABP localization packages (Volo.Abp.Localization and its abstractions), which
// are not served here: its module, and options that record each resource with its default
// culture and the virtual folders of its JSON texts.
using System;
using System.Collections.Generic;
using System.Reflection;
using Volo.Abp.Modularity;

namespace Volo.Abp.Localization;

public class AbpLocalizationModule : AbpModule
{
}

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<string, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName)
    {
        var resource = new LocalizationResource(typeof(TResource), defaultCultureName);
        Add(resource.ResourceName, resource);
        return resource;
    }
}

public class LocalizationResource
{
    public string ResourceName { get; }
    public string DefaultCultureName { get; }
    public List<string> VirtualJsonPaths { get; } = new();

    public LocalizationResource(Type resourceType, string defaultCultureName)
    {
        ResourceName = resourceType.GetCustomAttribute<LocalizationResourceNameAttribute>()?.Name ?? resourceType.FullName!;
        DefaultCultureName = defaultCultureName;
    }

    public LocalizationResource AddVirtualJson(string virtualPath)
    {
        VirtualJsonPaths.Add(virtualPath);
        return this;
    }
}

[AttributeUsage(AttributeTargets.Class)]
public class LocalizationResourceNameAttribute : Attribute
{
    public string Name { get; }

    public LocalizationResourceNameAttribute(string name)
    {
        Name = name;
    }
}
