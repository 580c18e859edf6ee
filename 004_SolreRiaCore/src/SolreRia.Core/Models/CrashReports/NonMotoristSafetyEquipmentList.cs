namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The safety equipment used by a non-motorist.
/// </summary>
public class NonMotoristSafetyEquipmentList : DocumentValueCollection<CrashReport, NonMotoristSafetyEquipment>
{
}
