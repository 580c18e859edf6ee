namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The passengers of a vehicle.
/// </summary>
public class PassengerList : DocumentNodeCollection<CrashReport, Passenger>
{
}
