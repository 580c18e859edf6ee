/*
 * Warns when a test was given (the status has the Yes tag) and the kit number is not marked
 * unknown, yet the kit number is null, empty or whitespace.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholKitNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<ConditionInfo>
{
    public AlcoholKitNumberMustNotBeEmptyIfApplicable(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // The guards return early in order: no status, a status without Yes, or a kit number
        // declared unknown. Only after all three pass is the kit number text checked.
        if (target.AlcoholTestStatus is null)
        {
            return;
        }

        if (!target.AlcoholTestStatus.IsYes)
        {
            return;
        }

        if (target.IsAlcoholKitNumberUnknown)
        {
            return;
        }

        // Whitespace-only text such as "  " counts as missing here.
        if (string.IsNullOrWhiteSpace(target.AlcoholKitNumber))
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholKitNumber))
                  .Append($"You must enter the alcohol kit number for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
