using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Base class for attributes which modify the registration of the type they mark.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public abstract class RegistrationModifierAttributeBase : Attribute
{
    public abstract void ApplyToRegistration(ComponentRegistration<object> registration, IDictionary<string, object> context);
}
