namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The warning devices at a rail crossing.
/// </summary>
public class TrainWarningDeviceList : DocumentValueCollection<CrashReport, TrainWarningDevice>
{
}
