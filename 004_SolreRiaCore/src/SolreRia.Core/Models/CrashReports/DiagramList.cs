namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The diagrams of a crash report.
/// </summary>
public class DiagramList : DocumentNodeCollection<CrashReport, Diagram>
{
}
