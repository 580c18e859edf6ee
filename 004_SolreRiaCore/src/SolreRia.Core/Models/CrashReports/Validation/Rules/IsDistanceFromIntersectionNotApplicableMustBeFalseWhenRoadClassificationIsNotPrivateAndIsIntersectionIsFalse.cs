/*
 * Raises an Alert when a non-intersection crash on a road not known to be private has its
 * distance-from-intersection marked not applicable. Two early returns narrow the case before the
 * single flag check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class IsDistanceFromIntersectionNotApplicableMustBeFalseWhenRoadClassificationIsNotPrivateAndIsIntersectionIsFalse : ValidationRuleBase<CrashReport>
    {
        public IsDistanceFromIntersectionNotApplicableMustBeFalseWhenRoadClassificationIsNotPrivateAndIsIntersectionIsFalse(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            var roadClassification = target.RoadClassification;
            // A null road classification is not treated as private, so a report without one is
            // still checked.
            if (roadClassification != null && roadClassification.IsPrivate)
            {
                return;
            }

            // Intersection crashes are left to the companion rule, which requires the opposite
            // value of the flag.
            if (target.IsIntersection)
            {
                return;
            }

            // For example, a public-road crash with IsIntersection false and the flag true gets
            // one Alert targeting IsDistanceFromIntersectionNotApplicable.
            if (target.IsDistanceFromIntersectionNotApplicable)
            {
                report.AddRecord(ValidationStatus.Alert)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.IsDistanceFromIntersectionNotApplicable))
                    .Append("You must enter the distance from the nearest intersection for a non-intersection crash on public property.");
            }
        }
    }
}
