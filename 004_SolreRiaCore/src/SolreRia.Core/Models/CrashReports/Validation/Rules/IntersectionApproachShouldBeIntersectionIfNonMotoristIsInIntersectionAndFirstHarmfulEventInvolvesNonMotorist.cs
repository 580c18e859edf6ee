/*
 * Adds a Notification when a non-motorist was located in an intersection, the first harmful event
 * involves a non-motorist, and intersection approach is still "No". Either missing value ends the
 * check without a record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionApproachShouldBeIntersectionIfNonMotoristIsInIntersectionAndFirstHarmfulEventInvolvesNonMotorist : ValidationRuleBase<CrashReport>
    {
        public IntersectionApproachShouldBeIntersectionIfNonMotoristIsInIntersectionAndFirstHarmfulEventInvolvesNonMotorist(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionApproach == null)
            {
                return;
            }

            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            // FirstOrDefault(...) != null acts as an existence test, and a non-motorist with a
            // null Location counts as outside the intersection. It checks that some non-motorist
            // is in an intersection, not that this one took part in the first harmful event.
            if (target.NonMotorists.FirstOrDefault(nm => nm.Location?.IsIntersection ?? false) != null && 
                target.FirstHarmfulEvent.IsNonMotorist && 
                target.IntersectionApproach.IsNo)
            {
                report.AddRecord(ValidationStatus.Notification)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionApproach))
                    .Append($"Intersection approach should not be \"No\" if a non-motorist involved in the first harmful event was in an intersection.");
            }
        }
    }
}
