/*
 * Warns when the first harmful event involves a non-motorist, some non-motorist was located in an
 * intersection, and the junction location is still No. Junction location and first harmful event
 * must both be set first.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using System.Linq;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationShouldBeIntersectionIfNonMotoristIsInIntersectionAndFirstHarmfulEventInvolvesNonMotorist : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationShouldBeIntersectionIfNonMotoristIsInIntersectionAndFirstHarmfulEventInvolvesNonMotorist(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.JunctionLocation == null)
            {
                return;
            }

            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            // A non-motorist with a null Location is treated as not in an intersection because of
            // the ?? false. Only whether a match exists is used, not which non-motorist it is.
            var nonMotorist = target.NonMotorists.FirstOrDefault(nm => nm.Location?.IsIntersection ?? false);

            // All three conditions must hold. A junction location of Unknown, or any value other
            // than No, does not warn.
            if (nonMotorist != null && target.FirstHarmfulEvent.IsNonMotorist &&
                target.JunctionLocation.IsNo)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocation))
                    .Append("Junction location should be within an interchange area if a non-motorist involved in the first harmful event was in an intersection.");
            }
        }
    }
}
