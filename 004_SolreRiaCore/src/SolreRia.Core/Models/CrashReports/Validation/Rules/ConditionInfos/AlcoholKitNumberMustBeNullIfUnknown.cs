/*
 * Reports an error when the kit number is flagged as unknown but a kit number value is still
 * present, so the two fields never both carry a value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholKitNumberMustBeNullIfUnknown : ValidationRuleBase<ConditionInfo>
{
    public AlcoholKitNumberMustBeNullIfUnknown(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null passes, so an empty string or whitespace-only text next to the unknown flag is
        // also reported.
        if (target.IsAlcoholKitNumberUnknown && target.AlcoholKitNumber is not null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholKitNumber))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.AlcoholKitNumber)} must be" +
                          $" null when {nameof(ConditionInfo.IsAlcoholKitNumberUnknown)} is true.");
        }
    }
}
