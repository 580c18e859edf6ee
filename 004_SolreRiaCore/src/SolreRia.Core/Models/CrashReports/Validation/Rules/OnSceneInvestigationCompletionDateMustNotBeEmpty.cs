/*
 * Adds an error against the OnSceneInvestigationCompletionDate property when the report has no
 * on-scene investigation completion date. The time is checked separately by its own rule.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class OnSceneInvestigationCompletionDateMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OnSceneInvestigationCompletionDateMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public OnSceneInvestigationCompletionDateMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only a null date fails; whether the date is in the future or before police arrival is
        // left to the rules that compare the combined date and time.
        if (target.OnSceneInvestigationCompletionDate is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.OnSceneInvestigationCompletionDate))
                .Append("You must enter the date on which the on-scene investigation was completed.");
        }
    }
}
