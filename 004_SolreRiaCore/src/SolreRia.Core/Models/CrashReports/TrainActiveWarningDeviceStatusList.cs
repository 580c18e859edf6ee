namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The statuses of the active warning devices at a rail crossing.
/// </summary>
public class TrainActiveWarningDeviceStatusList : DocumentValueCollection<CrashReport, TrainActiveWarningDeviceStatus>
{
}
