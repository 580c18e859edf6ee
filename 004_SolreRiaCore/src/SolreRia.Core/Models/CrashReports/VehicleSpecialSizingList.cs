namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A list of VehicleSpecialSizing values.
/// </summary>
public class VehicleSpecialSizingList : DocumentValueCollection<CrashReport, VehicleSpecialSizing>
{
}
