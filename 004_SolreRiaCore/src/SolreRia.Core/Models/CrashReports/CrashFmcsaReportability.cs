namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Why a crash is reportable to the FMCSA (flags), as the business rules compute it.
/// </summary>
[Flags]
public enum CrashFmcsaReportability
{
    NotReportable = 0,

    /// <summary>
    /// The crash killed someone.
    /// </summary>
    ReportableDueToFatality = 1,

    /// <summary>
    /// Someone injured was transported for medical treatment.
    /// </summary>
    ReportableDueToInjury = 2,

    /// <summary>
    /// A vehicle was towed due to disabling damage.
    /// </summary>
    ReportableDueToTowaway = 4,

    /// <summary>
    /// At least one vehicle is reportable.
    /// </summary>
    HasReportableVehicles = 8,

    /// <summary>
    /// At least one vehicle may be reportable.
    /// </summary>
    HasConditionalReportableVehicles = 16
}
