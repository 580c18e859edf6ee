/*
 * Runs every supplied Person rule against the engineer itself by yielding the engineer as the
 * composite's only child, which relies on Engineer being a Person.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Validation;

    public class RunPersonRulesForEngineer : ChildCompositeValidationRuleBase<Engineer, Person>
    {
        public RunPersonRulesForEngineer(IEnumerable<IValidationRule<Person>> childRules)
            : base(childRules)
        {
        }

        /// <summary>
        /// Yields exactly one child, the parent itself, so each child rule runs once per engineer.
        /// </summary>
        protected override IEnumerable<Person> GetChildrenFromParent(Engineer parent)
        {
            yield return parent;
        }
    }
}
