/*
 * Raises a Critical record when the Not Applicable flag on the direction from the intersection
 * disagrees with the report's own flag marking the distance as not applicable. Both fields are
 * targeted, since changing either one resolves the conflict.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DirectionFromIntersectionMustMatchApplicabilityOfDistanceFromIntersection : ValidationRuleBase<CrashReport>
    {
        public DirectionFromIntersectionMustMatchApplicabilityOfDistanceFromIntersection(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null direction is skipped and left to the must-not-be-empty rule. For example, a
            // direction marked Not Applicable combined with
            // IsDistanceFromIntersectionNotApplicable false is reported.
            if (target.DirectionFromIntersection != null && target.DirectionFromIntersection.IsNotApplicable != target.IsDistanceFromIntersectionNotApplicable)
            {
                report.AddRecord(ValidationStatus.Critical)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsDistanceFromIntersectionNotApplicable))
                    .AddTarget(target, nameof(target.DirectionFromIntersection))
                    .Append($"Distance from Intersection and Direction from Intersection must both be Not Applicable or neither be Not Applicable.");
            }
        }
    }
}
