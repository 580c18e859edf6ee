/*
 * Gives the composite base class the rules for NonVehicularProperty items and points it at the
 * report's DamagedNonVehicularProperty collection, the items those rules are applied to.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunDamagedNonVehicularPropertyRules : ChildCompositeValidationRuleBase<CrashReport, NonVehicularProperty> {
        public RunDamagedNonVehicularPropertyRules(IEnumerable<IValidationRule<NonVehicularProperty>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<NonVehicularProperty> GetChildrenFromParent(CrashReport parent) {
            // Every item in the collection is passed on. Nothing is filtered here.
            return parent.DamagedNonVehicularProperty;
        }
    }
}
