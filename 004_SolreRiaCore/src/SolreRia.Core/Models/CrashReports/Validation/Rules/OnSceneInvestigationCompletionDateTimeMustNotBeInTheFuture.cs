/*
 * Warns when the on-scene investigation completion date-time is later than the current clock time.
 * The record targets the date, the time and the combined property.
 */
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class OnSceneInvestigationCompletionDateTimeMustNotBeInTheFuture : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OnSceneInvestigationCompletionDateTimeMustNotBeInTheFuture"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public OnSceneInvestigationCompletionDateTimeMustNotBeInTheFuture(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        if (!target.OnSceneInvestigationCompletionDateTime.HasValue)
        {
            return;
        }

        // DateTime.Now is the local clock of the machine running validation, and DateTime
        // comparison uses ticks without regard to Kind. Only the combined value is checked here,
        // not the separate time, and a value equal to now passes.
        if (target.OnSceneInvestigationCompletionDateTime.Value > DateTime.Now)
        {
            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionDate))
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionTime))
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionDateTime))
                .Append("The on-scene investigation completion date and time cannot be in the future.");
        }
    }
}
