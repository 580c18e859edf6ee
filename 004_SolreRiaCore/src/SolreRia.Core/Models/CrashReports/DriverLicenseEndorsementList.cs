namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The endorsements of a driver's license.
/// </summary>
public class DriverLicenseEndorsementList : DocumentValueCollection<CrashReport, DriverLicenseEndorsement>
{
}
