// Stand-in for the ABP packages Volo.Abp.Localization and Volo.Abp.AspNetCore.Mvc (localization):
// a resource type named XResource reads the texts of /Localization/X/en.json, an ABP-style JSON
// file ({"culture": "en", "texts": {...}}) found in the virtual file system.
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.Localization;

public class AbpMvcDataAnnotationsLocalizationOptions
{
    public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

    public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
    {
        foreach (var assembly in assemblies)
            AssemblyResources[assembly] = resourceType;
    }
}

public class JsonStringLocalizerFactory(IOptions<AbpVirtualFileSystemOptions> options) : IStringLocalizerFactory
{
    public IStringLocalizer Create(Type resourceSource)
    {
        var path = $"/Localization/{resourceSource.Name.Replace("Resource", "")}/en.json";
        var file = new CompositeFileProvider(options.Value.FileSets).GetFileInfo(path);
        var texts = new Dictionary<string, string>();
        if (file.Exists)
        {
            using var stream = file.CreateReadStream();
            texts = JsonDocument.Parse(stream).RootElement.GetProperty("texts").Deserialize<Dictionary<string, string>>();
        }
        return new JsonStringLocalizer(texts);
    }

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());
}

public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
{
    public LocalizedString this[string name] =>
        new(name, texts.GetValueOrDefault(name) ?? name, !texts.ContainsKey(name));

    public LocalizedString this[string name, params object[] arguments] =>
        new(name, string.Format(this[name].Value, arguments), !texts.ContainsKey(name));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        texts.Keys.Select(x => this[x]);
}
