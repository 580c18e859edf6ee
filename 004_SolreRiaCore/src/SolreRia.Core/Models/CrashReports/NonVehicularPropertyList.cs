namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The damaged non-vehicular property of a crash report.
/// </summary>
public class NonVehicularPropertyList : DocumentNodeCollection<CrashReport, NonVehicularProperty>
{
}
