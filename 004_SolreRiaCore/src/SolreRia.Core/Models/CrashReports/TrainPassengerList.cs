namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The passengers of a train.
/// </summary>
public class TrainPassengerList : DocumentNodeCollection<CrashReport, TrainPassenger>
{
}
