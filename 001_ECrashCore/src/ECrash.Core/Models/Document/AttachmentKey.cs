namespace ECrash.Core.Models.Document;

/// <summary>
/// Identifies an attachment of a document: the hash of its content and its file name.
/// </summary>
public record AttachmentKey(string Hash, string Filename);
