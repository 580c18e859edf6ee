namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The vehicles of a crash report.
/// </summary>
public class VehicleList : DocumentNodeCollection<CrashReport, Vehicle>
{
}
