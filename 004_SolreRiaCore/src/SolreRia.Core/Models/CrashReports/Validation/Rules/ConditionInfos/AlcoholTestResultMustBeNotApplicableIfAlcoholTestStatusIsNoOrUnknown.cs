/*
 * Reports an error when the alcohol test status is No or Unknown but the test result is anything
 * other than Not Applicable.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestResultMustBeNotApplicableIfAlcoholTestStatusIsNoOrUnknown : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestResultMustBeNotApplicableIfAlcoholTestStatusIsNoOrUnknown(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // If either the status or the result is null there is nothing to compare, and the rule
        // adds nothing.
        if (target.AlcoholTestStatus is null || target.AlcoholTestResult is null)
        {
            return;
        }

        // For example, status No with result Not Applicable passes, while status Unknown with any
        // other result adds one error targeted at AlcoholTestResult. A Yes status leaves the
        // result unrestricted by this rule.
        if (target.AlcoholTestStatus.IsNo || target.AlcoholTestStatus.IsUnknown)
        {
            if (!target.AlcoholTestResult.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(ConditionInfo.AlcoholTestResult))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.AlcoholTestResult)} must be Not Applicable" +
                              $" if {nameof(ConditionInfo.AlcoholTestStatus)} is No or Unknown.");
            }
        }
    }
}
