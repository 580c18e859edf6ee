namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The contributing circumstances of a non-motorist.
/// </summary>
public class NonMotoristContributingCircumstanceList : DocumentValueCollection<CrashReport, NonMotoristContributingCircumstance>
{
}
