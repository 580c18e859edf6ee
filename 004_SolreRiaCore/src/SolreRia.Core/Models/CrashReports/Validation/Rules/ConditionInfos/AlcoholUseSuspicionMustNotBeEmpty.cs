/*
 * Warns when it is not recorded whether the person was suspected of alcohol use.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholUseSuspicionMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
{
    public AlcoholUseSuspicionMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null is flagged, and any selected value satisfies the rule whatever its tags. The
        // message names the record through the metadata provider's human-readable description.
        if (target.AlcoholUseSuspicion is null)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholUseSuspicion))
                  .Append($"You must specify whether or not {this.MetadataProvider.GetHumanReadableDescription(target)} was suspected of being under the influence of alcohol.");
        }
    }
}
