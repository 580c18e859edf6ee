/*
 * Adds an error against the Narrative property when the crash narrative is null, empty or only
 * whitespace.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class NarrativeMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NarrativeMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public NarrativeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A narrative made only of spaces counts as empty here;
        // NarrativeShouldMeetTheMinimumLength returns early when the trimmed length is zero, so
        // such a narrative gets only this message.
        if (string.IsNullOrWhiteSpace(target.Narrative))
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.Narrative))
                .Append("You must enter a narrative of the crash.");
        }
    }
}
