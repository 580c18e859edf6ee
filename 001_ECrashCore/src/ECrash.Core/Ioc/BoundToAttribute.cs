using Castle.MicroKernel;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a class as being bound to the component lifetime of another service.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
public class BoundToAttribute : ComponentRegistrationAttributeBase
{
    private readonly Type _boundToType;

    /// <summary>
    /// Initializes a new instance of the <see cref="BoundToAttribute" /> class.
    /// </summary>
    public BoundToAttribute(Type boundToType)
    {
        // Rejecting null here keeps the lifestyle selector from ever testing against a missing
        // type.
        _boundToType = boundToType ?? throw new ArgumentNullException("boundToType");
    }

    protected override void SetLifestyle(Castle.MicroKernel.Registration.ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        // Takes the first supplied handler whose implementation is the bound type or derives from
        // it; FirstOrDefault yields null when none matches.
        registration.LifestyleBoundTo(handlers => handlers.FirstOrDefault(handler => _boundToType.IsAssignableFrom(handler.ComponentModel.Implementation)));
    }
}
