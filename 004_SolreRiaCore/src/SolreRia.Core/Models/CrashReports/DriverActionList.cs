namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The actions of a driver at the time of the crash.
/// </summary>
public class DriverActionList : DocumentValueCollection<CrashReport, DriverAction>
{
}
