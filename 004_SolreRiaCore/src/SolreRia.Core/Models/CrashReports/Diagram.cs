using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A diagram of the crash: an SVG drawing, stored beside the report like an attachment.
/// </summary>
public class Diagram : DocumentNode<CrashReport>, IDocumentAttachment
{
    private Guid _attachmentId = Guid.NewGuid();
    private Filename _filename;
    private string _hash = string.Empty;

    /// <summary>
    /// The diagram's number in the report: its position in the report's diagrams, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    /// <summary>
    /// The id of the diagram's attachment (a new one for a new diagram).
    /// </summary>
    public Guid AttachmentId
    {
        get => _attachmentId;
        set => SetProperty(ref _attachmentId, value);
    }

    public Filename Filename
    {
        get => _filename;
        set => SetProperty(ref _filename, value);
    }

    /// <summary>
    /// The hash of the SVG data, which identifies it.
    /// </summary>
    public string Hash
    {
        get => _hash;
        set => SetProperty(ref _hash, value);
    }

    /// <summary>
    /// The SVG data; null when it was not loaded.
    /// </summary>
    [JsonIgnore]
    public byte[]? Data { get; set; }
}
