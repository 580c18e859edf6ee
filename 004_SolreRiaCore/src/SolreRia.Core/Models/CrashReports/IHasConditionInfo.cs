namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A person whose condition at the time of the crash is recorded (alcohol and drug suspicion and tests, conditions, distraction).
/// </summary>
public interface IHasConditionInfo
{
    ConditionInfo ConditionInfo { get; }
}
