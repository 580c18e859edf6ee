namespace ECrash.Core.Models.Document.Upload;

/// <summary>
/// What the receiver of an upload answers (completed, pending attachments, validation failed, ...).
/// </summary>
public interface IUploadResult
{
}
