// Stand-in for the ABP package Volo.Abp.AspNetCore.Mvc.UI.Bundling: only the members this module
// calls; this host serves its scripts unbundled.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public enum BundlingMode
{
    None,
    Bundle,
    BundleAndMinify
}

public class AbpBundlingOptions
{
    public BundlingMode Mode { get; set; }
}
