/*
 * Warns when no condition at all has been selected for the condition record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class ConditionsMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
{
    public ConditionsMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only an empty list is reported. Count is read directly from Conditions, with no null
        // check.
        if (target.Conditions.Count == 0)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.Conditions))
                  .Append($"You must enter the condition of {this.MetadataProvider.GetHumanReadableDescription(target)} at the time of the crash.");
        }
    }
}
