// Stand-in for the host's framework library CYLATRO.Infrastructure (container and module contracts),
// written from how the module calls it. The host's registrar hands on to
// Microsoft.Extensions.DependencyInjection, where the host also registers and resolves its own services.
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>Registers types with the host's container.</summary>
    public interface ITypeRegistrar
    {
        void RegisterType<T>() where T : class;

        void RegisterType<TInterface, T>() where TInterface : class where T : class, TInterface;
    }

    /// <summary>The host's registrar: each registration adds a transient service to the service collection.</summary>
    public sealed class ServiceCollectionTypeRegistrar : ITypeRegistrar
    {
        private readonly IServiceCollection _services;

        public ServiceCollectionTypeRegistrar(IServiceCollection services)
        {
            _services = services;
        }

        public void RegisterType<T>() where T : class => _services.AddTransient<T>();

        public void RegisterType<TInterface, T>() where TInterface : class where T : class, TInterface => _services.AddTransient<TInterface, T>();
    }
}

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>A plug-in module that the host loads, initializes and shuts down.</summary>
    public interface IModule
    {
        void Initialize();

        void Shutdown();
    }
}
