// Stand-in for the ABP package Volo.Abp.Localization: resource XResource reads the "texts" of
// /Localization/X/en.json in the virtual file system.
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.Localization;

public class AbpMvcDataAnnotationsLocalizationOptions
{
    // No type of this module carries a data-annotation message.
    public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies) { }
}

public class JsonStringLocalizerFactory(IOptions<AbpVirtualFileSystemOptions> options) : IStringLocalizerFactory
{
    /// <summary>
    /// Reads en.json whatever the culture, whereas ABP picks the file by the request's culture.
    /// </summary>
    public IStringLocalizer Create(Type resourceSource)
    {
        var file = new CompositeFileProvider(options.Value.FileSets)
            .GetFileInfo($"/Localization/{resourceSource.Name.Replace("Resource", "")}/en.json");
        using var stream = file.CreateReadStream();
        return new JsonStringLocalizer(JsonDocument.Parse(stream).RootElement.GetProperty("texts").Deserialize<Dictionary<string, string>>());
    }

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());
}

public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
{
    public LocalizedString this[string name] => new(name, texts.GetValueOrDefault(name, name), !texts.ContainsKey(name));

    /// <summary>
    /// Never marked as not found here, even for a missing name, unlike ABP.
    /// </summary>
    public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name], arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => texts.Keys.Select(x => this[x]);
}
