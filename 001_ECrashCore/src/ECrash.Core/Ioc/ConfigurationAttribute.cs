/*
 * Registers the annotated interface as a component built from configuration, narrowing the lookup
 * with an optional prefix.
 */
using Castle.MicroKernel.Registration;
using ECrash.Core.Ioc.Configuration;

namespace ECrash.Core.Ioc;

/// <summary>
/// Marks a service to be resolved via configuration file
/// </summary>
[AttributeUsage(AttributeTargets.Interface)]
public class ConfigurationAttribute : RegistrationAttributeBase
{
    public ConfigurationAttribute(string? prefix = null)
    {
        Prefix = prefix;
    }

    public string? Prefix { get; }

    protected override ComponentRegistration<object> CreateRegistration(Type implementationType, IDictionary<string, object> context)
    {
        return Castle.MicroKernel.Registration.Component.For(implementationType).FromConfiguration(config =>
        {
            // A null, empty or whitespace-only prefix adds no prefix, so the interface is resolved
            // from configuration without one.
            if (!string.IsNullOrWhiteSpace(Prefix))
            {
                config.WithPrefix(Prefix);
            }
        });
    }
}
