/*
 * Checks the alcohol test type description against a maximum length. The base class receives the
 * property name and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
{
    public AlcoholTestTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider, nameof(ConditionInfo.AlcoholTestTypeDescription))
    {
    }

    /// <summary>
    /// Returns the raw description, possibly null, for the inherited check.
    /// </summary>
    protected override string? GetValue(ConditionInfo target)
    {
        return target.AlcoholTestTypeDescription;
    }
}
