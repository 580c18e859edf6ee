using Castle.Core;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Tells the container to ignore all property dependencies.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class IgnoreAllPropertyDependenciesAttribute : RegistrationModifierAttributeBase
{
    public override void ApplyToRegistration(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        // Only constructor dependencies are injected; settable properties are never filled by the
        // container.
        registration.Properties(PropertyFilter.IgnoreAll);
    }
}
