namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The roadway environmental contributing circumstances of a crash report.
/// </summary>
public class RoadwayEnvironmentalContributingCircumstanceList : DocumentValueCollection<CrashReport, RoadwayEnvironmentalContributingCircumstance>
{
}
