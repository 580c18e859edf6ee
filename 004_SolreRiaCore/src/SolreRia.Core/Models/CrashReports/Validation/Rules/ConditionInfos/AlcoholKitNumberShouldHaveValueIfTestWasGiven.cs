/*
 * Adds an informational note when the test status has the Yes tag but the kit number is marked
 * unknown. It covers exactly the case that the missing-kit-number warning skips.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholKitNumberShouldHaveValueIfTestWasGiven : ValidationRuleBase<ConditionInfo>
{
    public AlcoholKitNumberShouldHaveValueIfTestWasGiven(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null status ends the check before IsYes is read.
        if (target.AlcoholTestStatus is null)
        {
            return;
        }

        if (target.AlcoholTestStatus.IsYes && target.IsAlcoholKitNumberUnknown)
        {
            report.AddRecord(ValidationStatus.Info)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholKitNumber))
                  .Append($"There should be an alcohol kit number for {this.MetadataProvider.GetHumanReadableDescription(target)} if a test was given.");
        }
    }
}
