/*
 * Checks the alcohol kit number against a maximum length. The inherited check works on the
 * property name passed to the base constructor and the value returned by GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholKitNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
{
    public AlcoholKitNumberMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider, nameof(ConditionInfo.AlcoholKitNumber))
    {
    }

    protected override string? GetValue(ConditionInfo target)
    {
        return target.AlcoholKitNumber;
    }
}
