namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The status of a crash report (its approval, latest revision, owner, reviewer, ...), kept beside the report.
/// </summary>
public class CrashReportStatus
{
    public CrashReportApprovalStatus ApprovalStatus { get; set; }

    public CrashReportSource Source { get; set; }

    /// <summary>
    /// The number of the report's latest revision.
    /// </summary>
    public int LatestRevision { get; set; }

    /// <summary>
    /// The user the report is assigned to.
    /// </summary>
    public Actor? Owner { get; set; }

    /// <summary>
    /// The officer who reviewed the report.
    /// </summary>
    public Actor? Reviewer { get; set; }

    /// <summary>
    /// The creator's signature (printed name), printed on the LUCR as the investigating officer's.
    /// </summary>
    public string? CreatorSignature { get; set; }

    /// <summary>
    /// The reviewer's notes on the report's properties.
    /// </summary>
    public List<ReviewPropertyNote> ReviewPropertyNotes { get; } = new();
}
