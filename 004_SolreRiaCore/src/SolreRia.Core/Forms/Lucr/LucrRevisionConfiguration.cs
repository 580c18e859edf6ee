using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// Configures a LUCR revision.
/// </summary>
public class LucrRevisionConfiguration
{
    /// <summary>
    /// The start version of the revision series. For example, the 2022.2 revision would have a start version of 3.6.0 and an end version of 3.8.0.
    /// </summary>
    public Version? StartVersion { get; set; }

    /// <summary>
    /// The end version of the revision series. For example, the 2022.2 revision would have a start version of 3.6.0 and an end version of 3.8.0.
    /// </summary>
    public Version? EndVersion { get; set; }

    /// <summary>
    /// The start date of this revision, inclusive. For example, the 2024.1 revision would have a start date of May 1, 2024 and an end date of April 30, 2025.
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// The end date of this revision, exclusive. For example, the 2024.1 revision would have a start date of May 1, 2024 and an end date of April 30, 2025.
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Returns true if the crash report was generated with this revision.
    /// </summary>
    public bool Matches(CrashReport crashReport)
    {
        return Matches(crashReport.ReferenceDataEffectiveTimestamp, crashReport.LastUpdatedWithVersion);
    }

    /// <summary>
    /// Returns true if the generation date and version are within this revision.
    /// </summary>
    public bool Matches(DateTime dateTime, Version version)
    {
        // Each bound is half-open and a null bound is unbounded, so with no bounds set every input
        // matches.
        if (StartVersion != null && version < StartVersion)
            return false;

        // Missing Version components count as -1, so 3.8 sorts below an EndVersion of 3.8.0 and
        // still matches; 3.7.9 matches, 3.8.0 does not.
        if (EndVersion != null && version >= EndVersion)
            return false;

        if (StartDate.HasValue && dateTime < StartDate.GetValueOrDefault())
            return false;

        // DateTime comparison uses ticks only and ignores Kind; a timestamp exactly equal to
        // EndDate falls outside.
        if (EndDate.HasValue && dateTime >= EndDate.GetValueOrDefault())
            return false;

        return true;
    }
}
