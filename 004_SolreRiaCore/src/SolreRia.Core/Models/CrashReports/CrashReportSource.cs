namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Where a crash report comes from.
/// </summary>
public enum CrashReportSource
{
    /// <summary>
    /// Uploaded by a records vendor through the vendor API.
    /// </summary>
    Vendor,

    /// <summary>
    /// Written in LEADS, where a report can be reassigned to another user than its creator.
    /// </summary>
    LEADS
}
