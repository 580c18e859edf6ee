namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The citations issued to a driver.
/// </summary>
public class CitationList : DocumentNodeCollection<CrashReport, Citation>
{
}
