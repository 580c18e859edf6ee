namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A list of VehicleArea values.
/// </summary>
public class VehicleAreaList : DocumentValueCollection<CrashReport, VehicleArea>
{
}
