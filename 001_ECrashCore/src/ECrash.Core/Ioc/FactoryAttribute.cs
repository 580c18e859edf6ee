using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Generates a typed factory for this service.
/// </summary>
[AttributeUsage(AttributeTargets.Interface)]
public class FactoryAttribute : RegistrationModifierAttributeBase
{
    /// <summary>
    /// Each constructor sets at most one of these two fields.
    /// </summary>
    private readonly Type? _selectorComponentType;
    private readonly string? _selectorComponentName;

    /// <summary>
    /// Initializes a new instance of the <see cref="FactoryAttribute" /> class.
    /// </summary>
    public FactoryAttribute()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FactoryAttribute" /> class.
    /// </summary>
    public FactoryAttribute(string selectorComponentName)
    {
        // A null name falls through to the type check, so it behaves like the parameterless
        // constructor.
        _selectorComponentName = selectorComponentName;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FactoryAttribute" /> class.
    /// </summary>
    public FactoryAttribute(Type selectorComponentType)
    {
        _selectorComponentType = selectorComponentType;
    }

    public override void ApplyToRegistration(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        // A component name takes precedence over a selector type; with neither set, the default
        // selector is used.
        if (_selectorComponentName != null)
        {
            registration.AsFactory(_selectorComponentName);
        }
        else if (_selectorComponentType != null)
        {
            registration.AsFactory(_selectorComponentType);
        }
        else
        {
            registration.AsFactory();
        }

        // Typed factory is not instanciable
        context["SkipImplementation"] = true;
    }
}
