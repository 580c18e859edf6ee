namespace ECrash.Core.Models.Document;

/// <summary>
/// A property of a node has changed; a change without a property name stands for all the properties of its source.
/// </summary>
public class DocumentPropertyChangedEventArgs : EventArgs
{
    public DocumentPropertyChangedEventArgs(object source, string? propertyName, object? oldValue, object? newValue)
    {
        Source = source;
        PropertyName = propertyName;
        OldValue = oldValue;
        NewValue = newValue;
    }

    public object Source { get; }

    public string? PropertyName { get; }

    public object? OldValue { get; }

    public object? NewValue { get; }

    /// <summary>
    /// True if the change concerns the property (by name, or as a change of all properties).
    /// </summary>
    public bool IsFor(string propertyName) => PropertyName == null || IsExplicitlyFor(propertyName);

    public bool IsForAny(params string[] propertyNames) => propertyNames.Any(IsFor);

    /// <summary>
    /// True only if the change names the property.
    /// </summary>
    public bool IsExplicitlyFor(string propertyName) => string.Equals(PropertyName, propertyName, StringComparison.Ordinal);
}
