// Stand-in for ABP's shared theme module, the Zalvotia home theme and its UI packages: the plain layout
// (Pages/Shared/_Layout.cshtml) and theme/ui.js, which fills lists and runs the modal dialogs.
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    [DependsOn(typeof(AbpAspNetCoreMvcModule))]
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    [DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
    public class ZalvotiaIcsThemeHomeModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<ZalvotiaIcsThemeHomeModule>());
        }
    }
}
