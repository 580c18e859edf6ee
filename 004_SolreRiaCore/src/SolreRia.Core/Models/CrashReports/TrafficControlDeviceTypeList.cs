namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A list of TrafficControlDeviceType values.
/// </summary>
public class TrafficControlDeviceTypeList : DocumentValueCollection<CrashReport, TrafficControlDeviceType>
{
}
