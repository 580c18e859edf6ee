namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The non-motorists of a crash report.
/// </summary>
public class NonMotoristList : DocumentNodeCollection<CrashReport, NonMotorist>
{
}
