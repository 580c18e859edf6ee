/*
 * Runs the configured citation rules over each citation in a driver's Citations collection. The
 * base class takes the child rules, and this override supplies the children.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Validation;

    public class RunCitationRules
        : ChildCompositeValidationRuleBase<Driver, Citation>
    {
        public RunCitationRules(IEnumerable<IValidationRule<Citation>> childRules)
            : base(childRules)
        {
        }

        /// <summary>
        /// Returns the driver's collection itself, so the child rules see each citation in its
        /// stored order.
        /// </summary>
        protected override IEnumerable<Citation> GetChildrenFromParent(Driver parent)
        {
            return parent.Citations;
        }
    }
}
