namespace ECrash.Core.Models.Metadata;

/// <summary>
/// Describes the nodes of a document type for people and for the validation records.
/// </summary>
public interface IMetadataProvider
{
}
