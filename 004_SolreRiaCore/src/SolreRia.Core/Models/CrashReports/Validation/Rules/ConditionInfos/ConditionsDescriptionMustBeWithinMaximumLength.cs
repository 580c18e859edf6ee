/*
 * Checks the conditions description against a maximum length. The base class is given the property
 * name and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class ConditionsDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
{
    public ConditionsDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider, nameof(ConditionInfo.ConditionsDescription))
    {
    }

    protected override string? GetValue(ConditionInfo target)
    {
        return target.ConditionsDescription;
    }
}
