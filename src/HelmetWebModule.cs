/*
 * Plugs the helmet web UI into the ABP module system. The attributes declare which modules must
 * load first. PreConfigureServices queues settings for data-annotation localization and for the
 * MVC builder. ConfigureServices then registers the menus, the embedded files and the object
 * mapper for this assembly.
 */
#pragma warning disable CS0436
using Bangle.Abp.TagHelperPlus;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.Helmet.Localization;
using Zalvotia.Ics.Helmet.Web.Menus;
using Zalvotia.Ics.Helmet.Web.Pages;
using Zalvotia.Ics.Helmet.Web.Pages.Clients;
using Zalvotia.Ics.Theme.Home;
using EasyAbp.Abp.TagHelperPlus;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Helmet.Web;

[DependsOn(
    typeof(HelmetHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(typeof(HelmetSignalRModule))]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(AbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule))]
public class HelmetWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Makes Display names on this assembly's view models, such as "HelmetClientName",
            // resolve through the helmet localization resource.
            options.AddAssemblyResource(typeof(HelmetResource), typeof(HelmetWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly's Razor pages to MVC only if it is not already registered as an
            // application part.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(HelmetWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new HelmetMenuContributor());
            // Registers the forklift menu alongside the helmet menu, so both menu trees are
            // contributed.
            options.MenuContributors.Add(new ForkliftMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Serves the pages, views and static files embedded in this assembly through ABP's
            // virtual file system.
            options.FileSets.AddEmbedded<HelmetWebModule>();
        });

        // Registers an object mapper keyed to this module. HelmetPageModel selects it through
        // ObjectMapperContext, so the pages use this assembly's maps.
        context.Services.AddAutoMapperObjectMapper<HelmetWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Loads every Profile in this assembly. With validate set, AutoMapper checks each map,
            // so a destination member with no source fails configuration validation instead of
            // being silently left unset.
            options.AddMaps<HelmetWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
