using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Spectre.Console.Cli;

namespace SolreRia.Console.Ioc;

/// <summary>
/// Registers Spectre.Console.Cli's types (commands, settings, its own services) in the Windsor container.
/// </summary>
/// <remarks>
/// Every registration is kept as a component of its own. As Spectre expects, resolving a service gives its latest registration
/// made here (or, for a service registered only by the installers, the container's component), and resolving an
/// <see cref="IEnumerable{T}" /> gives every component of T.
/// </remarks>
public class WindsorTypeRegistrar : ITypeRegistrar
{
    private readonly IWindsorContainer _container;
    private readonly Dictionary<Type, string> _latestComponentNames = new();

    public WindsorTypeRegistrar(IWindsorContainer container)
    {
        _container = container ?? throw new ArgumentNullException(nameof(container));
    }

    public void Register(Type service, Type implementation)
    {
        Register(service, registration => registration.ImplementedBy(implementation).LifestyleTransient());
    }

    public void RegisterInstance(Type service, object implementation)
    {
        Register(service, registration => registration.Instance(implementation));
    }

    public void RegisterLazy(Type service, Func<object> factory)
    {
        var instance = new Lazy<object>(factory);
        Register(service, registration => registration.UsingFactoryMethod(() => instance.Value, managedExternally: true).LifestyleSingleton());
    }

    public ITypeResolver Build()
    {
        return new WindsorTypeResolver(_container, new Dictionary<Type, string>(_latestComponentNames));
    }

    private void Register(Type service, Func<ComponentRegistration<object>, ComponentRegistration<object>> configure)
    {
        // the same service may be registered several times, and the same implementation for several services
        var name = $"Spectre:{service.FullName}:{Guid.NewGuid():N}";

        _container.Register(configure(Component.For(service).Named(name)));
        _latestComponentNames[service] = name;
    }
}
