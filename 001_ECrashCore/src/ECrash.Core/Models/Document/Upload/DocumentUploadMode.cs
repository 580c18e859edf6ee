namespace ECrash.Core.Models.Document.Upload;

/// <summary>
/// Whether an upload creates a document or updates one already uploaded.
/// </summary>
public enum DocumentUploadMode
{
    Create,
    Update
}
