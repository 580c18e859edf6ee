/*
 * Reports an error when a condition record has an alcohol kit number even though its alcohol test
 * status is set and lacks the Yes tag. A null status skips the check, so an unset status never
 * triggers this error.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholKitNumberMustBeNullIfNotTested : ValidationRuleBase<ConditionInfo>
{
    public AlcoholKitNumberMustBeNullIfNotTested(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        if (target.AlcoholTestStatus is not null && !target.AlcoholTestStatus.IsYes && target.AlcoholKitNumber is not null)
        {
            // The message uses the code description and property names rather than the
            // human-readable description that the warning rules use.
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholKitNumber))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.AlcoholKitNumber)} must be" +
                          $" null when {nameof(ConditionInfo.AlcoholTestStatus)} does not have" +
                          $" the Yes tag.");
        }
    }
}
