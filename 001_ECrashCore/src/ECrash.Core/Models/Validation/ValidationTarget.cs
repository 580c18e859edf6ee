using Newtonsoft.Json;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// A property of a document node that a validation record is about: the node's description and the property's name.
/// </summary>
public class ValidationTarget
{
    public ValidationTarget(string? nodeDescription, string? propertyName)
    {
        NodeDescription = nodeDescription;
        PropertyName = propertyName;
    }

    /// <summary>
    /// The node's code description from the metadata provider of its type (such as <c>CrashReport.Vehicles[0].Driver</c>), or its type name.
    /// </summary>
    public string? NodeDescription { get; }

    /// <summary>
    /// The name of the node's property.
    /// </summary>
    public string? PropertyName { get; }

    /// <summary>
    /// The node itself, while the report is in memory (not written to JSON).
    /// </summary>
    [JsonIgnore]
    public object? Node { get; init; }
}
