namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The trailers of a vehicle.
/// </summary>
public class VehicleTrailerList : DocumentNodeCollection<CrashReport, VehicleTrailer>
{
}
