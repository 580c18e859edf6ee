/*
 * Adds a Notification when the first harmful event carries the road-boundary flag but its location
 * does not. Both values must be set, as either null ends the check, so an empty event or location
 * is reported only by its own not-empty rule.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventLocationShouldBeRoadsideIfFirstHarmfulEventInvolvesRoadsideElements : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventLocationShouldBeRoadsideIfFirstHarmfulEventInvolvesRoadsideElements(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            if (target.FirstHarmfulEventLocation == null)
            {
                return;
            }

            // One-way check: an event on the boundary with a location off it fires, while a
            // location on the boundary with an event elsewhere passes.
            if (target.FirstHarmfulEvent.IsRoadBoundary && !target.FirstHarmfulEventLocation.IsRoadBoundary)
            {
                report.AddRecord(ValidationStatus.Notification)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEventLocation))
                    .Append($"Location of First Harmful Event should be on the road boundary if the First Harmful Event takes place on the road boundary.");
            }
        }
    }
}
