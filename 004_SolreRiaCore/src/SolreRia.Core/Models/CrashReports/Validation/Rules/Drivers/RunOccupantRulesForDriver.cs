/*
 * Runs the shared occupant rules against the driver itself. Driver converts to Occupant, so the
 * sequence yields the parent as its only child.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Validation;

    public class RunOccupantRulesForDriver
		: ChildCompositeValidationRuleBase<Driver, Occupant>
	{
        public RunOccupantRulesForDriver(IEnumerable<IValidationRule<Occupant>> childRules)
			: base(childRules)
        {
		}

		protected override IEnumerable<Occupant> GetChildrenFromParent(Driver parent)
		{
			// Yielding the parent makes the occupant rules check the same driver object.
			yield return parent;
        }
    }
}
