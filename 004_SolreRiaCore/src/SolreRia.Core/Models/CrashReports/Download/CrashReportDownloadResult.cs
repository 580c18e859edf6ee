/*
 * Bundles a downloaded crash report with its status and revision number in one read-only result;
 * the constructor sets all three values once.
 */
namespace SolreRia.Core.Models.CrashReports.Download;

public class CrashReportDownloadResult
{
    public CrashReport CrashReport { get; }
    public CrashReportStatus Status { get; }
    public int Revision { get; }

    public CrashReportDownloadResult(CrashReport crashReport, CrashReportStatus status, int revision)
    {
        CrashReport = crashReport;
        Status = status;
        Revision = revision;
    }
}
