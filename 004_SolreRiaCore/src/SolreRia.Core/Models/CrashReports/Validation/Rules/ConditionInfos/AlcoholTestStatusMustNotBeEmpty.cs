/*
 * Warns when the alcohol test status is missing.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestStatusMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestStatusMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null counts as missing. Several other alcohol rules return early on a null status,
        // so this warning is the one that surfaces an unset status.
        if (target.AlcoholTestStatus is null)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholTestStatus))
                  .Append($"You must indicate the status for the alcohol test given to {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
