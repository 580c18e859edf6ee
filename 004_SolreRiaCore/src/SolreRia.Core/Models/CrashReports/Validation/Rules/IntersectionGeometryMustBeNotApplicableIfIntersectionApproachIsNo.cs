/*
 * Raises an Error when intersection approach is "No" but intersection geometry is anything other
 * than not applicable. Either value missing ends the check, leaving emptiness to the not-empty
 * rules.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionGeometryMustBeNotApplicableIfIntersectionApproachIsNo : ValidationRuleBase<CrashReport>
    {
        public IntersectionGeometryMustBeNotApplicableIfIntersectionApproachIsNo(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionGeometry == null)
            {
                return;
            }

            if (target.IntersectionApproach == null)
            {
                return;
            }

            // Together with the inverse rule this makes geometry not applicable exactly when
            // approach is "No": approach No with any geometry but not applicable fails here, and
            // any other approach with not applicable fails in the inverse rule.
            if (target.IntersectionApproach.IsNo && !target.IntersectionGeometry.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionGeometry))
                    .Append($"Intersection geometry must be \"Not Applicable\" if intersection approach is not an intersection.");
            }
        }
    }
}
