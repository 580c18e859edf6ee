/*
 * Lets the passenger rules run as part of vehicle validation. The constructor hands the injected
 * passenger rules to the base class, and GetChildrenFromParent supplies the vehicle's Passengers
 * as the items those rules check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class RunPassengerRules : ChildCompositeValidationRuleBase<Vehicle, Passenger>
    {
        public RunPassengerRules(IEnumerable<IValidationRule<Passenger>> childRules) : base(childRules)
        {
        }

        protected override IEnumerable<Passenger> GetChildrenFromParent(Vehicle parent)
        {
            return parent.Passengers;
        }
    }
}
