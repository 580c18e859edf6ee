namespace SolreRia.Console.Models.CrashReports.Download;

/// <summary>
/// One crash report of an agency's download page (<c>vendor/download/v1/reports/{agencyId}</c>): the active report,
/// when it was last modified, its diagram and its attachments.
/// </summary>
public class DownloadActiveCrashReportResult
{
    public ActiveCrashReport? CrashReport { get; set; }

    /// <summary>
    /// The date of the last modification, as MM/dd/yyyy.
    /// </summary>
    public string LastModifiedDate { get; set; } = string.Empty;

    public DownloadedFile? Diagram { get; set; }

    public List<DownloadedFile> Attachments { get; } = new();
}
