namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The witnesses of a crash report.
/// </summary>
public class WitnessList : DocumentNodeCollection<CrashReport, Witness>
{
}
