/*
 * Lets an interface registration be served by a proxy that has no implementation. Each property
 * getter on the proxy reads, through ConfigurationFacility, the setting named by the prefix
 * followed by the property name. The proxy has a singleton lifestyle, and a caller sets the prefix
 * through ConfigurationOptions.
 */
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc.Configuration;

public static class ConfigurationRegistrationExtensions
{
    private static readonly ProxyGenerator ProxyGenerator = new();

    /// <summary>
    /// Serves the registered interface from the settings file: each property reads the setting named after it (with the prefix).
    /// </summary>
    public static ComponentRegistration<object> FromConfiguration(this ComponentRegistration<object> registration, Action<ConfigurationOptions>? configure = null)
    {
        var options = new ConfigurationOptions();
        configure?.Invoke(options);

        // The proxy implements the registration's first service. The facility is resolved when the
        // proxy is created, so it must already be registered in the kernel.
        return registration.UsingFactoryMethod((kernel, model, _) =>
            ProxyGenerator.CreateInterfaceProxyWithoutTarget(model.Services.First(), new SettingsInterceptor(kernel.Resolve<ConfigurationFacility>(), options.Prefix)), managedExternally: true)
            .LifestyleSingleton();
    }

    private sealed class SettingsInterceptor : IInterceptor
    {
        private readonly ConfigurationFacility _facility;
        private readonly string _prefix;

        public SettingsInterceptor(ConfigurationFacility facility, string prefix)
        {
            _facility = facility;
            _prefix = prefix;
        }

        public void Intercept(IInvocation invocation)
        {
            var name = invocation.Method.Name;
            if (!name.StartsWith("get_", StringComparison.Ordinal))
            {
                throw new NotSupportedException($"Configuration member {name} cannot be called: only properties are read from the settings.");
            }

            // A getter named get_Timeout with the prefix "Mail." reads the setting "Mail.Timeout",
            // converted to the property's return type.
            invocation.ReturnValue = _facility.GetValue(_prefix + name.Substring(4), invocation.Method.ReturnType);
        }
    }
}

public class ConfigurationOptions
{
    internal string Prefix { get; private set; } = string.Empty;

    public ConfigurationOptions WithPrefix(string prefix)
    {
        Prefix = prefix;
        return this;
    }
}
