// Stand-in for the ABP virtual file system package (Volo.Abp.VirtualFileSystem), which is not
// served here: its module, and options whose file sets serve a type's embedded files through
// ManifestEmbeddedFileProvider.
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Modularity;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemModule : AbpModule
{
}

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>
    /// Serves the files embedded in T's assembly under their project paths.
    /// </summary>
    public void AddEmbedded<T>()
    {
        Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
    }
}
