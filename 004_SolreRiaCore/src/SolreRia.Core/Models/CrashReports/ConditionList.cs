namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The conditions of a person at the time of the crash.
/// </summary>
public class ConditionList : DocumentValueCollection<CrashReport, Condition>
{
}
