/*
 * Raises a severe warning when the selected test type cannot carry an actual value but the chosen
 * result requires a blood alcohol content figure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestResultMustNotRequireASpecificResultIfNotAllowedByAlcoholTestType : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestResultMustNotRequireASpecificResultIfNotAllowedByAlcoholTestType(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Both the type and the result must be present for the rule to compare them. If either is
        // null the rule adds nothing.
        if (target.AlcoholTestType is null || target.AlcoholTestResult is null)
        {
            return;
        }

        // For example, a type with CanHaveActualValue false paired with a result tagged
        // BloodAlcoholContentRequired is reported. A result without that tag passes whatever the
        // type is.
        if (!target.AlcoholTestType.CanHaveActualValue && target.AlcoholTestResult.IsBloodAlcoholContentRequired)
        {
            report.AddRecord(ValidationStatus.SevereWarning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholTestResult))
                  .Append($"The type of alcohol test you have selected for {this.MetadataProvider.GetHumanReadableDescription(target)}" +
                          $" can only have a positive or negative result with no actual value.");
        }
    }
}
