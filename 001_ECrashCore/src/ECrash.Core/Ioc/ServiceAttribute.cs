namespace ECrash.Core.Ioc;

/// <summary>
/// Names a service under which a component is registered (an open generic type registers an open generic component).
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
public class ServiceAttribute : Attribute
{
    public ServiceAttribute(Type serviceType)
    {
        ServiceType = serviceType ?? throw new ArgumentNullException(nameof(serviceType));
    }

    public Type ServiceType { get; }
}
