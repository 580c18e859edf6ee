using Castle.Windsor;
using Spectre.Console.Cli;

namespace SolreRia.Console.Ioc;

/// <summary>
/// Resolves Spectre.Console.Cli's types from the Windsor container, and releases the components it resolved when disposed.
/// </summary>
public class WindsorTypeResolver : ITypeResolver, IDisposable
{
    private readonly IWindsorContainer _container;
    private readonly IReadOnlyDictionary<Type, string> _latestComponentNames;
    private readonly List<object> _resolved = new();

    public WindsorTypeResolver(IWindsorContainer container, IReadOnlyDictionary<Type, string> latestComponentNames)
    {
        _container = container ?? throw new ArgumentNullException(nameof(container));
        _latestComponentNames = latestComponentNames ?? throw new ArgumentNullException(nameof(latestComponentNames));
    }

    /// <summary>
    /// Returns the latest registration of the type, every component of T for an <see cref="IEnumerable{T}" /> (possibly none),
    /// the container's component of a type registered only there, or null when there is none (Spectre then creates it itself).
    /// </summary>
    public object? Resolve(Type? type)
    {
        if (type is null)
        {
            return null;
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
        {
            var components = _container.ResolveAll(type.GetGenericArguments()[0]);
            _resolved.AddRange(components.Cast<object>());
            return components;
        }

        object component;
        if (_latestComponentNames.TryGetValue(type, out var name))
        {
            component = _container.Resolve(name, type);
        }
        else if (_container.Kernel.HasComponent(type))
        {
            component = _container.Resolve(type);
        }
        else
        {
            return null;
        }

        _resolved.Add(component);
        return component;
    }

    public void Dispose()
    {
        foreach (var component in _resolved)
        {
            _container.Release(component);
        }

        _resolved.Clear();
    }
}
