/*
 * Adds an error against the OnSceneInvestigationCompletionTime property when the report has no
 * on-scene investigation completion time. The date is checked by a separate rule.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class OnSceneInvestigationCompletionTimeMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OnSceneInvestigationCompletionTimeMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public OnSceneInvestigationCompletionTimeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only a null time fails; ordering against police arrival and against the current time is
        // left to the rules that compare combined date-time values.
        if (target.OnSceneInvestigationCompletionTime is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionTime))
                .Append("You must enter the time at which the on-scene investigation was completed.");
        }
    }
}
