using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Helmet.EntityFrameworkCore;

namespace Zalvotia.Ics.Helmet;

/// <summary>
/// The module's HTTP API (HelmetController) over its application services, which it registers with their storage:
/// the HelmetDbContext on the SQLite connection string "Default", whose schema is created at start.
/// </summary>
[DependsOn(typeof(AbpAspNetCoreMvcModule), typeof(AbpAutoMapperModule))]
public class HelmetHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder => mvcBuilder.AddApplicationPartIfNotExists(typeof(HelmetHttpApiModule).Assembly));
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<HelmetDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<HelmetHttpApiModule>());
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<HelmetDbContext>().Database.EnsureCreated();
    }
}
