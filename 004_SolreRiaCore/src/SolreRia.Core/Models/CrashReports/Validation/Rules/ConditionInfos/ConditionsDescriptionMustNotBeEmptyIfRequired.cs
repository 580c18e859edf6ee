/*
 * Warns when at least one selected condition requires a description but the conditions description
 * is null, empty or whitespace.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class ConditionsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
{
    public ConditionsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // A single condition tagged RequiresDescription is enough to demand the text. An empty
        // Conditions list returns here with nothing reported.
        if (!target.Conditions.Any(x => x.RequiresDescription))
        {
            return;
        }

        // Whitespace-only text counts as missing, while the null-if-not-required rule rejects any
        // non-null text.
        if (string.IsNullOrWhiteSpace(target.ConditionsDescription))
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.ConditionsDescription))
                  .Append($"You must describe the condition of {this.MetadataProvider.GetHumanReadableDescription(target)} at the time of the crash.");
        }
    }
}
