/*
 * Reports an error when a blood alcohol content value is set while the test result is missing or
 * lacks the BloodAlcoholContentRequired tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class BloodAlcoholContentMustBeEmptyIfNotApplicable : ValidationRuleBase<ConditionInfo>
{
    public BloodAlcoholContentMustBeEmptyIfNotApplicable(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only a result carrying that tag permits a value. A null result falls through, so a BAC
        // entered with no result is still an error.
        if (target.AlcoholTestResult is not null && target.AlcoholTestResult.IsBloodAlcoholContentRequired)
        {
            return;
        }

        // Any value counts as set here, zero included, since only HasValue is tested.
        if (target.BloodAlcoholContent.HasValue)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.BloodAlcoholContent))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.BloodAlcoholContent)} must be null" +
                          $" when {nameof(ConditionInfo.AlcoholTestResult)} does not have the BloodAlcoholContentRequired tag");
        }
    }
}
