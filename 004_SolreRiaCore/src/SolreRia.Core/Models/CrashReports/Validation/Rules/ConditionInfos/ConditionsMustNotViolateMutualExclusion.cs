/*
 * Applies the shared mutual-exclusion check to the selected conditions. The base class does the
 * checking and reporting, and this subclass supplies only the field name and the list of Condition
 * values.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class ConditionsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<ConditionInfo, Condition>
{
    public ConditionsMustNotViolateMutualExclusion(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <summary>
    /// FieldName names the same property that GetList returns, so reports point at Conditions.
    /// </summary>
    protected override string FieldName => nameof(ConditionInfo.Conditions);

    protected override IList<Condition> GetList(ConditionInfo target)
    {
        return target.Conditions;
    }
}
