// Stand-in for the ABP package Volo.Abp.VirtualFileSystem.
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>
    /// Unlike ABP, this takes no base namespace or folder.
    /// </summary>
    public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
}
