using Newtonsoft.Json.Linq;

namespace SolreRia.Console.Models.CrashReports.Download;

/// <summary>
/// What the API answers for one crash report (<c>vendor/download/v1/report/{id}</c>): the report, its reference data,
/// when and by whom it was last modified, its diagram and its attachments.
/// </summary>
public class DownloadCrashReportResult
{
    /// <summary>
    /// Whether the crash report was found.
    /// </summary>
    public bool Exists { get; set; }

    /// <summary>
    /// Why the crash report could not be downloaded.
    /// </summary>
    public string? Error { get; set; }

    /// <summary>
    /// The crash report's JSON, as the API sent it.
    /// </summary>
    public JToken? CrashReport { get; set; }

    /// <summary>
    /// The reference data's JSON the crash report is bound to, as the API sent it.
    /// </summary>
    public JToken? ReferenceData { get; set; }

    public string? LastModifiedDate { get; set; }

    public string? LastModifiedTime { get; set; }

    public string? LastModifiedUser { get; set; }

    public DownloadedFile? Diagram { get; set; }

    public List<DownloadedFile> Attachments { get; } = new();
}
