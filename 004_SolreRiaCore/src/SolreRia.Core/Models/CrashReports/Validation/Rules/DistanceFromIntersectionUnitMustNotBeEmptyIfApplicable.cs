/*
 * Adds a Warning when a crash report treats the distance from the intersection as applicable but
 * leaves its unit null. It is the inverse of the rule that raises an Error for a unit set while
 * the flag says not applicable, so for any report at most one of the two adds a record.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionUnitMustNotBeEmptyIfApplicable : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionUnitMustNotBeEmptyIfApplicable(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (!target.IsDistanceFromIntersectionNotApplicable)
            {
                // Only null counts as missing here.
                if (target.DistanceFromIntersectionUnit == null)
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .Append("You must enter the unit of measurement for the distance between the crash and the nearest intersection.");
                }
            }
        }
    }
}
