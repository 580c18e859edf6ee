using Castle.Facilities.Startable;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a component to be created by the startable facility as soon as its dependencies can be resolved.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class StartableAttribute : RegistrationModifierAttributeBase
{
    public override void ApplyToRegistration(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        registration.Start();
    }
}
