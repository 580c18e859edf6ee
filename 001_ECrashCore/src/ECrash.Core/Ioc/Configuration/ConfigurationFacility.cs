/*
 * Reads appSettings values and turns each into the type asked for, so the configuration proxies
 * can return typed settings. Conversion tries, in order, the first registered
 * IConfigurationValueConverter that accepts the type, then the kernel's conversion manager for
 * non-generic types, then JSON. After CacheSettings is called, each key's value is read once and
 * then reused.
 */
using System.Collections.Concurrent;
using System.Configuration;
using Castle.MicroKernel.Facilities;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Conversion;
using Newtonsoft.Json;

namespace ECrash.Core.Ioc.Configuration;

/// <summary>
/// Serves the interfaces marked <see cref="ConfigurationAttribute" /> from the program's settings file (its appSettings).
/// </summary>
public class ConfigurationFacility : AbstractFacility
{
    private readonly ConcurrentDictionary<string, object?> _cache = new();

    private bool _cacheSettings;

    /// <summary>
    /// Reads each setting once and keeps its value.
    /// </summary>
    public void CacheSettings()
    {
        // Settings read before this call are not cached; only later reads fill the cache.
        _cacheSettings = true;
    }

    protected override void Init()
    {
        // the installers add their type converters through the kernel's conversion manager
        Kernel.Register(
            Component.For<ConfigurationFacility>().Instance(this),
            Component.For<IConversionManager>().Instance(Kernel.GetConversionManager()));
    }

    internal object? GetValue(string key, Type type)
    {
        return _cacheSettings ? _cache.GetOrAdd(key, k => ReadValue(k, type)) : ReadValue(key, type);
    }

    private object? ReadValue(string key, Type type)
    {
        var text = ConfigurationManager.AppSettings[key];

        if (text == null)
        {
            // A missing key yields the type's default: 0 for int, and null for int? or any
            // reference type.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        var converter = Kernel.ResolveAll<IConfigurationValueConverter>().FirstOrDefault(c => c.CanConvert(type));
        if (converter != null)
        {
            return converter.Convert(text, type);
        }

        var conversionManager = Kernel.GetConversionManager();
        // A nullable type is converted as its underlying type, so int? is handled as int.
        var targetType = Nullable.GetUnderlyingType(type) ?? type;
        if (conversionManager.CanHandleType(targetType) && !targetType.IsGenericType)
        {
            return conversionManager.PerformConversion(text, targetType);
        }

        return JsonConvert.DeserializeObject(text, type);
    }
}
