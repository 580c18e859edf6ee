/*
 * Reports an error when a conditions description is present although no selected condition
 * requires one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class ConditionsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
{
    public ConditionsDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Any() over an empty Conditions list is false, so with no conditions any non-null
        // description, even an empty string, is reported. One condition with RequiresDescription
        // anywhere in the list is enough to allow it.
        if (!target.Conditions.Any(x => x.RequiresDescription) && target.ConditionsDescription is not null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.ConditionsDescription))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.ConditionsDescription)} must be" +
                          $" null if {nameof(ConditionInfo.Conditions)} does not have the RequiresDescription tag.");
        }
    }
}
