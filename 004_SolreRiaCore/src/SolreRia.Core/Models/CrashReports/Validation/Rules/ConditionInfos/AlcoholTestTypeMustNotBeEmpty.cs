/*
 * Warns when no alcohol test type is selected for the condition record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestTypeMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestTypeMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // The check ignores the test status, so a type must be chosen even when no test was given.
        // In that case the No/Unknown rule requires it to be Not Applicable.
        if (target.AlcoholTestType is null)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholTestType))
                  .Append($"You must indicate the type of alcohol test given to {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
