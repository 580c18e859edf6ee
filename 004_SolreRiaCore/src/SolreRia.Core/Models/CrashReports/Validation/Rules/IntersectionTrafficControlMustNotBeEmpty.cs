/*
 * Warns when no intersection traffic control is chosen. The value is required even away from
 * intersections; the approach-consistency rules skip a null control and, when approach is "No",
 * expect not applicable rather than null, so this rule is the only one here that reports it
 * missing.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionTrafficControlMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public IntersectionTrafficControlMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionTrafficControl == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionTrafficControl))
                    .Append("You must indicate how traffic was controlled for the intersection in which the crash occurred, if any.");
            }
        }
    }
}
