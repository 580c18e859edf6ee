namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The weather conditions of a crash report.
/// </summary>
public class WeatherConditionList : DocumentValueCollection<CrashReport, WeatherCondition>
{
}
