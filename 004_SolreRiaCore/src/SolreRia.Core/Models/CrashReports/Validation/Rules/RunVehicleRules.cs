/*
 * Gives the composite base class the vehicle rules and names the report's Vehicles as the children
 * they are applied to.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunVehicleRules : ChildCompositeValidationRuleBase<CrashReport, Vehicle> {
        public RunVehicleRules(IEnumerable<IValidationRule<Vehicle>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<Vehicle> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.Vehicles;
        }
    }
}
