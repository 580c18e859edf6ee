using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Base class for common registration of a component (as opposed to a service).
/// </summary>
public abstract class ComponentRegistrationAttributeBase : RegistrationAttributeBase
{
    protected abstract void SetLifestyle(ComponentRegistration<object> registration, IDictionary<string, object> context);

    /// <summary>
    /// Explicit [Service] attributes replace the naming rule entirely; the implementation type is
    /// added in both cases.
    /// </summary>
    protected override ComponentRegistration<object> CreateRegistration(Type implementationType, IDictionary<string, object> context)
    {
        var serviceTypes = new List<Type>(
        implementationType.GetCustomAttributes<ServiceAttribute>().Select(a => a.ServiceType));

        if (serviceTypes.Count == 0)
        {
            // by default, we register the first interface which contains the type name
            foreach (var implementedType in implementationType.GetInterfaces())
            {
                var shortName = implementedType.Name;
                if (shortName.StartsWith("I", StringComparison.InvariantCulture))
                    shortName = shortName.Substring(1);

                // Example: IFooService gives "FooService", so class SqlFooService registers it.
                // Every matching interface is added, and only one leading "I" is dropped.
                if (implementationType.Name.Contains(shortName))
                    serviceTypes.Add(implementedType);
            }
        }
        // always add the type itself so that we can be resolved via our type
        serviceTypes.Add(implementationType);

        var registration = Castle.MicroKernel.Registration.Component.For(serviceTypes);
        // Runs after the service list is complete, so subclasses only decide the lifestyle.
        SetLifestyle(registration, context);
        return registration;
    }
}
