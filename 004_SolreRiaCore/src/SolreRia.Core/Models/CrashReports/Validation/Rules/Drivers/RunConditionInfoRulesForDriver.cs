/*
 * Runs the configured ConditionInfo rules against the driver's single ConditionInfo. The base
 * class applies the child rules to the sequence that this override yields.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Validation;

    public class RunConditionInfoRulesForDriver
		: ChildCompositeValidationRuleBase<Driver, ConditionInfo>
	{
        public RunConditionInfoRulesForDriver(IEnumerable<IValidationRule<ConditionInfo>> childRules)
			: base(childRules)
        {
		}

		protected override IEnumerable<ConditionInfo> GetChildrenFromParent(Driver parent)
		{
			// An iterator with one element. The property is read only when the base class
			// enumerates it.
			yield return parent.ConditionInfo;
        }
    }
}
