namespace ECrash.Core.Models.Document;

/// <summary>
/// A file attached to a document, stored beside it and identified by the hash of its content.
/// </summary>
public interface IDocumentAttachment
{
    Filename Filename { get; }

    string Hash { get; }

    /// <summary>
    /// The content, stored beside the document rather than in its JSON.
    /// </summary>
    byte[]? Data { get; set; }
}
