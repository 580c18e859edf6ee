/*
 * Lets ConditionInfo validation rules run against a non-motorist by handing the composite base a
 * one-element sequence that holds the non-motorist's ConditionInfo.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class RunConditionInfoRulesForNonMotorist
    : ChildCompositeValidationRuleBase<NonMotorist, ConditionInfo>
{
    public RunConditionInfoRulesForNonMotorist(
        IEnumerable<IValidationRule<ConditionInfo>> childRules)
        : base(childRules)
    {
    }

    /// <summary>
    /// Exactly one child is yielded, even when ConditionInfo is null. The sequence is produced
    /// lazily each time it is enumerated.
    /// </summary>
    protected override IEnumerable<ConditionInfo> GetChildrenFromParent(NonMotorist parent)
    {
        yield return parent.ConditionInfo;
    }
}
