namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Where a crash report stands in its review; only an approved report is official.
/// </summary>
public enum CrashReportApprovalStatus
{
    /// <summary>
    /// Not approved (yet): the LUCR marks it unofficial.
    /// </summary>
    Pending,

    Approved,

    /// <summary>
    /// Withdrawn: the LUCR marks it void.
    /// </summary>
    Voided
}
