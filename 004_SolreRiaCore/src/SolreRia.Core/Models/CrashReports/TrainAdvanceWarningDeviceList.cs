namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The advance warning devices at a rail crossing.
/// </summary>
public class TrainAdvanceWarningDeviceList : DocumentValueCollection<CrashReport, TrainAdvanceWarningDevice>
{
}
