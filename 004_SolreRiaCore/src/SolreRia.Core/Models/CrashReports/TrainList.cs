namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The trains of a crash report.
/// </summary>
public class TrainList : DocumentNodeCollection<CrashReport, Train>
{
}
