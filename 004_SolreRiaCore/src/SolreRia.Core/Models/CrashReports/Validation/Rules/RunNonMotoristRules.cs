/*
 * Gives the composite base class the rules for NonMotorist items and points it at the report's
 * NonMotorists collection as the children to check.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunNonMotoristRules : ChildCompositeValidationRuleBase<CrashReport, NonMotorist> {
        public RunNonMotoristRules(IEnumerable<IValidationRule<NonMotorist>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<NonMotorist> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.NonMotorists;
        }
    }
}
