/*
 * Reports an error when the test status is No or Unknown but the test type is anything other than
 * Not Applicable. It mirrors the same constraint on the test result.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestTypeMustBeNotApplicableIfAlcoholTestStatusIsNoOrUnknown : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestTypeMustBeNotApplicableIfAlcoholTestStatusIsNoOrUnknown(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // If either field is null the rule adds nothing, because there is no pair to compare.
        if (target.AlcoholTestStatus is null || target.AlcoholTestType is null)
        {
            return;
        }

        // For example, status Unknown with type Not Applicable passes, while status No with any
        // other type adds one error targeted at AlcoholTestType.
        if (target.AlcoholTestStatus.IsNo || target.AlcoholTestStatus.IsUnknown)
        {
            if (!target.AlcoholTestType.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(ConditionInfo.AlcoholTestType))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.AlcoholTestType)} must be Not Applicable" +
                              $" if {nameof(ConditionInfo.AlcoholTestStatus)} is No or Unknown.");
            }
        }
    }
}
