namespace ECrash.Core.Models.Document.Serialization;

/// <summary>
/// Writes a document with its attachments as a ZIP archive, and reads it back bound to the reference data with its business rules applied.
/// </summary>
public interface IDocumentSerializer<TDocument> where TDocument : DocumentRoot<TDocument>
{
    Task SerializeAsync(TDocument document, Stream stream);

    Task<TDocument> DeserializeAsync(Stream stream);
}
