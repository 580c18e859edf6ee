namespace ECrash.Core.Models.Metadata;

/// <summary>
/// Describes the nodes of type <typeparamref name="T" />: the software version they were last updated with, and their descriptions for code, sentences and headers.
/// </summary>
public interface IMetadataProvider<in T> : IMetadataProvider
{
    /// <summary>
    /// The version of the software that last updated the node's document, or null.
    /// </summary>
    Version? GetVersion(T target);

    /// <summary>
    /// The node's path in code terms, such as <c>CrashReport.Vehicles[0].Driver</c>.
    /// </summary>
    string GetCodeDescription(T target);

    /// <summary>
    /// The node as named in a sentence, such as <c>the driver of Vehicle 1</c>.
    /// </summary>
    string GetHumanReadableDescription(T target);

    /// <summary>
    /// The node's title in a report's headers, such as <c>Vehicle 1 Driver</c>.
    /// </summary>
    string GetHeaderDescription(T target);
}
