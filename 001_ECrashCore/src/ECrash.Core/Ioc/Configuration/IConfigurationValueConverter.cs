namespace ECrash.Core.Ioc.Configuration;

/// <summary>
/// Converts a setting's text into the type of the configuration property that reads it.
/// </summary>
public interface IConfigurationValueConverter
{
    bool CanConvert(Type targetType);

    object? Convert(string value, Type targetType);
}
