using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a class as a singleton component.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class SingletonAttribute : ComponentRegistrationAttributeBase
{
    protected override void SetLifestyle(ComponentRegistration<object> registration, IDictionary<string, object> context)
    {
        registration.LifestyleSingleton();
    }
}
