/*
 * Raises a Severe error when the distance is marked not applicable but a distance value is still
 * stored. Together with the rule that requires a distance when it is applicable, this makes the
 * flag decide whether the value must be null or must be present.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionMustBeNullIfNotApplicable : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionMustBeNullIfNotApplicable(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsDistanceFromIntersectionNotApplicable)
            {
                // Any non-null value is reported, including zero.
                if (target.DistanceFromIntersection != null)
                {
                    report.AddRecord(ValidationStatus.Severe)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersection))
                        .Append($"{nameof(target.DistanceFromIntersection)} must be null when {nameof(target.IsDistanceFromIntersectionNotApplicable)} is true.");
                }
            }
        }
    }
}
