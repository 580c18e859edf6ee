/*
 * Raises an Error when intersection approach is "No" but intersection traffic control is set to
 * something other than not applicable. A null in either value skips the check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionTrafficControlMustBeNotApplicableIfIntersectionApproachIsNo : ValidationRuleBase<CrashReport>
    {
        public IntersectionTrafficControlMustBeNotApplicableIfIntersectionApproachIsNo(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionTrafficControl == null)
            {
                return;
            }

            if (target.IntersectionApproach == null)
            {
                return;
            }

            // Inverse of the NotNo traffic-control rule: with both set, traffic control must be
            // not applicable exactly when approach is "No", the same pairing the geometry rules
            // enforce.
            if (target.IntersectionApproach.IsNo && !target.IntersectionTrafficControl.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionTrafficControl))
                    .Append($"Intersection traffic control must be \"Not Applicable\" if intersection approach is not an intersection.");
            }
        }
    }
}
