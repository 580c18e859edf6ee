using System.Reflection;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Base class for attributes which register the type they mark in the container.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
public abstract class RegistrationAttributeBase : Attribute
{
    /// <summary>
    /// Creates the registration of a type, with the modifiers of its <see cref="RegistrationModifierAttributeBase" /> attributes applied.
    /// </summary>
    public ComponentRegistration<object> GetRegistration(Type type)
    {
        var context = new Dictionary<string, object>();
        var registration = CreateRegistration(type, context);

        foreach (var modifier in type.GetCustomAttributes<RegistrationModifierAttributeBase>())
        {
            modifier.ApplyToRegistration(registration, context);
        }

        if (!context.ContainsKey("SkipImplementation") && registration.Implementation == null)
        {
            registration.ImplementedBy(type);
        }

        return registration;
    }

    protected abstract ComponentRegistration<object> CreateRegistration(Type implementationType, IDictionary<string, object> context);
}
