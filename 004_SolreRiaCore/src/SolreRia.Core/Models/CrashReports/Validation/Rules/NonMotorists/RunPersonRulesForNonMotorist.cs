/*
 * Lets the Person rules run on a non-motorist by passing the non-motorist itself to the composite
 * base as the single child.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class RunPersonRulesForNonMotorist
    : ChildCompositeValidationRuleBase<NonMotorist, Person>
{
    public RunPersonRulesForNonMotorist(
        IEnumerable<IValidationRule<Person>> childRules)
        : base(childRules)
    {
    }

    /// <summary>
    /// The parent is yielded as its own only child, so the Person rules receive the non-motorist
    /// object typed as Person.
    /// </summary>
    protected override IEnumerable<Person> GetChildrenFromParent(NonMotorist parent)
    {
        yield return parent;
    }
}
