// Stand-in for the ABP package Volo.Abp.VirtualFileSystem: embedded files of the added assemblies,
// served by the host and read by the localization.
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>
    /// Files embedded under the assembly's root namespace are found at their project paths.
    /// </summary>
    public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
}
