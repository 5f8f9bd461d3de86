// Stand-in for ABP's ASP.NET Core MVC package: sets up MVC, runs the modules' PreConfigure<IMvcBuilder> actions,
// localizes display names through the resource of their assembly, and serves the virtual file system's files.
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            PreConfigure<IMvcBuilder>(mvcBuilder => mvcBuilder.AddApplicationPartIfNotExists(typeof(AbpAspNetCoreMvcModule).Assembly));
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            context.Services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>();
            context.Services.AddTransient(typeof(IStringLocalizer<>), typeof(StringLocalizer<>));
            var mvcBuilder = context.Services.AddMvc().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);

            context.Services.AddOptions<StaticFileOptions>()
                .Configure<IWebHostEnvironment, IOptions<AbpVirtualFileSystemOptions>>((options, environment, fileSystem) =>
                    options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets.Prepend(environment.WebRootFileProvider)));
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
            return mvcBuilder;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }

    /// <summary>
    /// Reads the texts of a resource such as HelmetResource from the embedded Localization/Helmet/en.json of its
    /// assembly. A resource with no such file gives its keys back.
    /// </summary>
    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly System.Collections.Concurrent.ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, type =>
        {
            // This stub reads only the en file, whatever the current UI culture, and caches it
            // once per resource type. ABP's localization picks the texts of the current culture.
            var suffix = $".Localization.{type.Name.RemovePostFix("Resource")}.en.json";
            var name = type.Assembly.GetManifestResourceNames().FirstOrDefault(resource => resource.EndsWith(suffix));
            using var stream = name == null ? null : type.Assembly.GetManifestResourceStream(name);
            var texts = stream == null ? null : System.Text.Json.JsonDocument.Parse(stream).RootElement.GetProperty("texts")
                .EnumerateObject().ToDictionary(text => text.Name, text => text.Value.GetString());
            return new JsonStringLocalizer(texts ?? new());
        });

        public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());
    }

    public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
    {
        public LocalizedString this[string name] =>
            new(name, texts.GetValueOrDefault(name, name), !texts.ContainsKey(name));

        public LocalizedString this[string name, params object[] arguments]
        {
            get
            {
                var text = this[name];
                return new(name, string.Format(text.Value, arguments), text.ResourceNotFound);
            }
        }

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
            texts.Select(text => new LocalizedString(text.Key, text.Value));
    }
}
