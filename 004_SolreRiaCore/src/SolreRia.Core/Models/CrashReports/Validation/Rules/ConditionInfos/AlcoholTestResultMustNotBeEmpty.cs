/*
 * Warns when no alcohol test result is selected, naming the record through the human-readable
 * description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestResultMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestResultMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null triggers the warning, whatever the test status. So a result is expected even
        // when no test was given, and in that case the No/Unknown rule requires it to be Not
        // Applicable.
        if (target.AlcoholTestResult is null)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholTestResult))
                  .Append($"You must enter the alcohol test results for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
