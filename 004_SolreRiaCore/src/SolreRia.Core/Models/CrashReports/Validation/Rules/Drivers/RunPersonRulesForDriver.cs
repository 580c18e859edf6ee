/*
 * Runs the shared person rules against the driver itself. Driver converts to Person, so the only
 * child yielded is the parent.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Validation;

    public class RunPersonRulesForDriver
		: ChildCompositeValidationRuleBase<Driver, Person>
	{
        public RunPersonRulesForDriver(IEnumerable<IValidationRule<Person>> childRules)
			: base(childRules)
        {
		}

		protected override IEnumerable<Person> GetChildrenFromParent(Driver parent)
		{
			yield return parent;
        }
    }
}
