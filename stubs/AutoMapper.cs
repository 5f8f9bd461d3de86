// Stand-in for ABP's AutoMapper and object mapping packages: one AutoMapper configuration from the profiles of
// the assemblies that the modules add, built and validated when the application starts.
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        /// <summary>
        /// Only the single-argument Map is declared here, whereas ABP's IObjectMapper also maps
        /// onto an existing destination object.
        /// </summary>
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(System.Reflection.Assembly Assembly, bool Validate)> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(expression => expression.AddMaps(options.Maps.Select(map => map.Assembly)));
                // validate: true checks every map of the profiles in that assembly.
                foreach (var profile in options.Maps.Where(map => map.Validate).SelectMany(map => map.Assembly.GetTypes())
                             .Where(type => type.IsSubclassOf(typeof(Profile))))
                {
                    configuration.Internal().AssertConfigurationIsValid(profile.FullName);
                }
                return configuration.CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
