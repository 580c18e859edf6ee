namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The air bags deployed for an occupant.
/// </summary>
public class AirBagDeploymentList : DocumentValueCollection<CrashReport, AirBagDeployment>
{
}
