using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Console.Models.CrashReports.Download;

/// <summary>
/// The active (latest) revision of a crash report held by the API.
/// </summary>
public class ActiveCrashReport
{
    public Guid Id { get; set; }

    public CrashReport? CrashReport { get; set; }
}
