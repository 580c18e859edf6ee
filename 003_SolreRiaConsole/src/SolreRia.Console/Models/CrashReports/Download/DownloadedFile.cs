namespace SolreRia.Console.Models.CrashReports.Download;

/// <summary>
/// A file of a downloaded crash report (its diagram or one of its attachments).
/// </summary>
public class DownloadedFile
{
    /// <summary>
    /// The file's name.
    /// </summary>
    public string Filename { get; set; } = string.Empty;

    /// <summary>
    /// The path, relative to the download URL that names it, from which the file's content is downloaded.
    /// </summary>
    public string Tag { get; set; } = string.Empty;

    /// <summary>
    /// The file's content, where the API sends it inline.
    /// </summary>
    public byte[]? Data { get; set; }
}
