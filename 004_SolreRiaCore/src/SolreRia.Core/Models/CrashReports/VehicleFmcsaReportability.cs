namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Why a vehicle makes a crash FMCSA-reportable (flags); reference data rules matched on the VIN add their own flags by name.
/// </summary>
[Flags]
public enum VehicleFmcsaReportability
{
    NotReportable = 0,

    /// <summary>
    /// The body type is a large vehicle.
    /// </summary>
    ReportableDueToBodyType = 1,

    /// <summary>
    /// The vehicle displays a hazardous materials placard.
    /// </summary>
    ReportableDueToHazardousMaterials = 2,

    /// <summary>
    /// The vehicle configuration is one the FMCSA counts.
    /// </summary>
    ReportableDueToVehicleConfiguration = 4,

    /// <summary>
    /// A VIN rule says the vehicle is reportable.
    /// </summary>
    ReportableDueToVin = 8,

    /// <summary>
    /// A VIN rule says the vehicle may be reportable (e.g. depending on its weight rating).
    /// </summary>
    ConditionallyReportableDueToVin = 16,

    ReportableMask = ReportableDueToBodyType | ReportableDueToHazardousMaterials | ReportableDueToVehicleConfiguration | ReportableDueToVin,

    ConditiallyReportableMask = ConditionallyReportableDueToVin
}
