// Stand-in for the ABP package Volo.Abp.AspNetCore.Mvc.UI.Bundling; scripts are served unbundled.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public enum BundlingMode
{
    None,
    BundleAndMinify
}

public class AbpBundlingOptions
{
    public BundlingMode Mode { get; set; }
}
