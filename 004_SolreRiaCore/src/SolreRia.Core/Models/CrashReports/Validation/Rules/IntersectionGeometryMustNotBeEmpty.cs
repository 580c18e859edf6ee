/*
 * Warns when no intersection geometry is selected. The value is required even for crashes away
 * from an intersection; with approach "No" the consistency rules expect it to be not applicable
 * rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionGeometryMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public IntersectionGeometryMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionGeometry == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionGeometry))
                    .Append("You must indicate the overall geometry of the intersection in which the crash occurred, if any.");
            }
        }
    }
}
