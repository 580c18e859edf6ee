/*
 * Runs every supplied Person rule against a conductor by yielding the conductor itself as the only
 * child. This works only because a Conductor converts to Person.
 */
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class RunPersonRulesForConductor : ChildCompositeValidationRuleBase<Conductor, Person>
{
    public RunPersonRulesForConductor(IEnumerable<IValidationRule<Person>> childRules)
        : base(childRules)
    {
    }

    protected override IEnumerable<Person> GetChildrenFromParent(Conductor parent)
    {
        yield return parent;
    }
}
