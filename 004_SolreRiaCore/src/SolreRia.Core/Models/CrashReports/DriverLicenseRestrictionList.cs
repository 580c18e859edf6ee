namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The restrictions of a driver's license.
/// </summary>
public class DriverLicenseRestrictionList : DocumentValueCollection<CrashReport, DriverLicenseRestriction>
{
}
