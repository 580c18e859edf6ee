/*
 * Raises a Warning when the distance applies but no value has been entered. When the
 * not-applicable flag is set, the rule is skipped entirely, and the null-if-not-applicable rule
 * takes over.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionMustNotBeEmptyIfApplicable : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionMustNotBeEmptyIfApplicable(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsDistanceFromIntersectionNotApplicable)
            {
                return;
            }

            if (target.DistanceFromIntersection == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistanceFromIntersection))
                    .Append("You must enter the distance between the crash and the nearest intersection.");
            }
        }
    }
}
