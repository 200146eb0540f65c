// Stand-in for the ABP package Volo.Abp.AutoMapper; this module has no mapping profile.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule;

public class AbpAutoMapperOptions
{
    public void AddMaps<TModule>(bool validate = false) { }
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services;
}
