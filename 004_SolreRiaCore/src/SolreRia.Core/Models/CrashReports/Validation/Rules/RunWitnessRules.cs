/*
 * Gives the composite base class the witness rules and names the report's Witnesses as the
 * children they are applied to.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunWitnessRules : ChildCompositeValidationRuleBase<CrashReport, Witness> {
        public RunWitnessRules(IEnumerable<IValidationRule<Witness>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<Witness> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.Witnesses;
        }
    }
}
