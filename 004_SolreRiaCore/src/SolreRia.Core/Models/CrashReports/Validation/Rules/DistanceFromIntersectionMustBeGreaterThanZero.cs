/*
 * Rejects a distance from intersection that is zero or negative, with a different severity for
 * each case. Zero is Critical and tells the user to tick N/A instead. Negative is Severe.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionMustBeGreaterThanZero : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionMustBeGreaterThanZero(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // The distance is nullable, and lifted comparisons with null are false. A null
            // distance therefore matches neither branch and is left to the must-not-be-empty rule.
            if (target.DistanceFromIntersection == 0M)
            {
                report.AddRecord(ValidationStatus.Critical)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistanceFromIntersection))
                    .AppendLine("Distance from Intersection must be greater than zero.")
                    .Append("If the crash took place within an intersection, check the N/A box instead.");
            }
            else if (target.DistanceFromIntersection < 0M)
            {
                report.AddRecord(ValidationStatus.Severe)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistanceFromIntersection))
                    .Append($"DistanceFromIntersection must be greater than zero.");
            }
        }
    }
}
