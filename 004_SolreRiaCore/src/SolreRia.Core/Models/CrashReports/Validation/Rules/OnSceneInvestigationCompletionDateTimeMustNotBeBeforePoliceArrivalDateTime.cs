/*
 * Warns when the on-scene investigation finished earlier than police arrived, comparing the
 * combined date-time values. The warning is attached to both the completion date and the
 * completion time fields.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class OnSceneInvestigationCompletionDateTimeMustNotBeBeforePoliceArrivalDateTime : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OnSceneInvestigationCompletionDateTimeMustNotBeBeforePoliceArrivalDateTime"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public OnSceneInvestigationCompletionDateTimeMustNotBeBeforePoliceArrivalDateTime(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Each side needs both its combined value and its separate time; if any of the four is
        // missing, the rule adds nothing rather than comparing partial data.
        if (!target.PoliceArrivalDateTime.HasValue || !target.PoliceArrivalTime.HasValue)
        {
            return;
        }

        if (!target.OnSceneInvestigationCompletionDateTime.HasValue || !target.OnSceneInvestigationCompletionTime.HasValue)
        {
            return;
        }

        // The test is strict, so equal instants pass. For example, arrival at 14:00 and completion
        // at 13:55 on the same day warns, while completion at 14:00 does not.
        if (target.OnSceneInvestigationCompletionDateTime.Value < target.PoliceArrivalDateTime.Value)
        {
            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionDate))
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionTime))
                .Append("The on-scene investigation completion date/time cannot be before the police arrival date/time.");
        }
    }
}
