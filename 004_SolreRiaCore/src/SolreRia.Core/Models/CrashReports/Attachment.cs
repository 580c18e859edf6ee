using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A file attached to a crash report (a photo, a PDF, ...); its content is stored beside the report.
/// </summary>
public class Attachment : DocumentNode<CrashReport>, IDocumentAttachment
{
    private Filename _filename;
    private string _hash = string.Empty;
    private string? _type;
    private string? _description;

    /// <summary>
    /// The extensions (with their dot) of the attachments that are photos, drawn on the LUCR's photo pages.
    /// </summary>
    public static IReadOnlyList<string> PhotoExtensions { get; } = new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

    public Filename Filename
    {
        get => _filename;
        set => SetProperty(ref _filename, value);
    }

    /// <summary>
    /// The hash of the content, which identifies it.
    /// </summary>
    public string Hash
    {
        get => _hash;
        set => SetProperty(ref _hash, value);
    }

    /// <summary>
    /// What kind of document the attachment is.
    /// </summary>
    [MaxLength(50)]
    public string? Type
    {
        get => _type;
        set => SetProperty(ref _type, value);
    }

    public string? Description
    {
        get => _description;
        set => SetProperty(ref _description, value);
    }

    [JsonIgnore]
    public byte[]? Data { get; set; }
}
