/*
 * Gives the composite base class the train rules and names the report's Trains as the children
 * they are applied to.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunTrainRules : ChildCompositeValidationRuleBase<CrashReport, Train> {
        public RunTrainRules(IEnumerable<IValidationRule<Train>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<Train> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.Trains;
        }
    }
}
