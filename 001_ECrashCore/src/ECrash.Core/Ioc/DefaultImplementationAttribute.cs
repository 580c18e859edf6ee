using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a class as being the default implemention of the service.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class DefaultImplementationAttribute : RegistrationModifierAttributeBase
{
    public override void ApplyToRegistration(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        // When several components offer the same service, this one wins for a single resolve
        // regardless of registration order.
        registration.IsDefault();
    }
}
