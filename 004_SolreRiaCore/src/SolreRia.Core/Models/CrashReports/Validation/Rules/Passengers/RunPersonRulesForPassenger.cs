/*
 * Runs every Person rule against a passenger. The passenger itself is the only child yielded, so
 * each Person rule runs once on it.
 */
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RunPersonRulesForPassenger
    : ChildCompositeValidationRuleBase<Passenger, Person>
{
    public RunPersonRulesForPassenger(IEnumerable<IValidationRule<Person>> childRules)
        : base(childRules)
    { }

    protected override IEnumerable<Person> GetChildrenFromParent(Passenger parent)
    {
        yield return parent;
    }
}
