/*
 * Lets Windsor fill ConnectionStringSettings dependencies from a connection-string name, given as
 * a plain string or a configuration node's value, by looking it up in the application
 * configuration.
 */
using System.Configuration;
using Castle.Core.Configuration;
using Castle.MicroKernel.SubSystems.Conversion;

namespace ECrash.Core.Ioc;

/// <summary>
/// Converts a connection string name into the matching connection string settings.
/// </summary>
public class ConnectionStringTypeConverter : AbstractTypeConverter
{
    public override bool CanHandleType(Type type)
    {
        return type == typeof(ConnectionStringSettings);
    }

    public override object PerformConversion(string value, Type targetType)
    {
        // The name indexer yields null when no entry has that name.
        return ConfigurationManager.ConnectionStrings[value];
    }

    public override object PerformConversion(IConfiguration configuration, Type targetType)
    {
        return ConfigurationManager.ConnectionStrings[configuration.Value];
    }
}
