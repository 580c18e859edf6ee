using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

/// <summary>
/// Validation rule which runs occupant rules for a passenger.
/// </summary>
public class RunOccupantRulesForPassenger :
    ChildCompositeValidationRuleBase<Passenger, Occupant>
{
    public RunOccupantRulesForPassenger(IEnumerable<IValidationRule<Occupant>> childRules)
        : base(childRules)
    { }

    protected override IEnumerable<Occupant> GetChildrenFromParent(Passenger parent)
    {
        // A passenger is itself an occupant, so it is the only child and occupant rules run on it
        // once.
        yield return parent;
    }
}
