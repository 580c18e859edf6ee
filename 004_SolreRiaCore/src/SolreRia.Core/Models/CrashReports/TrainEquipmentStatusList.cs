namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The equipment statuses of a train.
/// </summary>
public class TrainEquipmentStatusList : DocumentValueCollection<CrashReport, TrainEquipmentStatus>
{
}
