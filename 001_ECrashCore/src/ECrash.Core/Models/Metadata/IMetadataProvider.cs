namespace ECrash.Core.Models.Metadata;

/// <summary>
/// Describes the nodes of a document type for people and for the validation records.
/// </summary>
public interface IMetadataProvider
{
    /// <summary>
    /// The type of the nodes this provider describes.
    /// </summary>
    Type TargetType { get; }

    /// <summary>
    /// The node's path in code terms, such as <c>CrashReport.Vehicles[0].Driver</c>.
    /// </summary>
    string GetCodeDescription(object target);

    /// <summary>
    /// The node's title in a report's headers, such as <c>Vehicle 1 Driver</c>.
    /// </summary>
    string GetHeaderDescription(object target);
}
