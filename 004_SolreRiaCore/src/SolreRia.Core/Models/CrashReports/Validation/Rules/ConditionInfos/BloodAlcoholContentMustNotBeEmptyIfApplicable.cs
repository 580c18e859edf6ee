/*
 * Warns when the test result requires a blood alcohol content figure but none has been entered.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class BloodAlcoholContentMustNotBeEmptyIfApplicable : ValidationRuleBase<ConditionInfo>
{
    public BloodAlcoholContentMustNotBeEmptyIfApplicable(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null result, or one without BloodAlcoholContentRequired, ends the check. With the
        // must-be-empty rule, this ties the BAC value to that tag.
        if (target.AlcoholTestResult is null)
        {
            return;
        }

        if (!target.AlcoholTestResult.IsBloodAlcoholContentRequired)
        {
            return;
        }

        // A value of zero counts as entered, since only a missing value is flagged.
        if (!target.BloodAlcoholContent.HasValue)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.BloodAlcoholContent))
                  .Append($"You must enter the BAC result for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
