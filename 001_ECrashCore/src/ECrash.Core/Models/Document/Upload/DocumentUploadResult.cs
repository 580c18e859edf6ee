using Newtonsoft.Json;

namespace ECrash.Core.Models.Document.Upload;

/// <summary>
/// The outcome of an upload: the receiver's result, or the exception that stopped it.
/// </summary>
public class DocumentUploadResult
{
    public bool Succeeded { get; init; }

    public IUploadResult? Result { get; init; }

    [JsonIgnore]
    public Exception? Exception { get; init; }

    public string? Error => Exception?.Message;
}
