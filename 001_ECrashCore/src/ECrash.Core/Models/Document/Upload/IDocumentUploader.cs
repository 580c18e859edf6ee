namespace ECrash.Core.Models.Document.Upload;

/// <summary>
/// Uploads a document (with the attachments the receiver asks for) and returns the receiver's answer.
/// </summary>
public interface IDocumentUploader<TDocument, TStatus>
{
    Task<DocumentUploadResult> UploadDocumentAsync(TDocument document, DocumentUploadMode mode, ContextDictionary context);
}
