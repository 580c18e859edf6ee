/*
 * Registers a class whose instances are managed by a given ILifestyleManager type, checking that
 * type as soon as the attribute is built.
 */
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a class as having a custom lifestyle.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
public class CustomLifestyleAttribute : ComponentRegistrationAttributeBase
{
    private readonly Type _customLifestyleManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomLifestyleAttribute" /> class.
    /// </summary>
    public CustomLifestyleAttribute(Type customLifestyleManager)
    {
        // Both checks run when the attribute is instantiated through reflection, so a bad argument
        // fails while the attributes are being read, before any component is registered.
        if (customLifestyleManager is null)
        {
            throw new ArgumentNullException("customLifestyleManager");
        }

        // For example, passing typeof(string) fails here because string does not implement
        // ILifestyleManager.
        if (!typeof(ILifestyleManager).IsAssignableFrom(customLifestyleManager))
        {
            throw new ArgumentException("customLifestyleManager must implement ILifestyleManager", "customLifestyleManager");
        }

        _customLifestyleManager = customLifestyleManager;
    }

    protected override void SetLifestyle(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        // Windsor creates the manager from this type to decide when instances are created and
        // reused.
        registration.LifestyleCustom(_customLifestyleManager);
    }
}
