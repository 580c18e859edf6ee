/*
 * Gives the composite base class the diagram rules and names the report's Diagrams as the children
 * they run against.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunDiagramRules : ChildCompositeValidationRuleBase<CrashReport, Diagram> {
        public RunDiagramRules(IEnumerable<IValidationRule<Diagram>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<Diagram> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.Diagrams;
        }
    }
}
