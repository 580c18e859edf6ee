/*
 * Warns when no item in a vehicle's sequence of events is flagged as the most harmful event.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SequenceOfEventsMustContainOneMostHarmfulEvent : ValidationRuleBase<Vehicle>
    {
        public SequenceOfEventsMustContainOneMostHarmfulEvent(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty sequence also fails this check, since Any returns false for it.
            if (!target.SequenceOfEvents.Any(x => x.IsMostHarmfulEvent))
            {
                // Only items with a non-null harmful Event are attached as IsMostHarmfulEvent
                // targets. If none qualify, the vehicle's SequenceOfEvents is the only target on
                // the record.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SequenceOfEvents))
                    .AddTargets(target.SequenceOfEvents.Where(x => x.Event != null && x.Event.IsHarmful), nameof(SequenceOfEventsItem.IsMostHarmfulEvent))
                    .Append($"You must mark one of the events in the sequence events for {MetadataProvider.GetHumanReadableDescription(target)} as the most harmful event.");
            }
        }
    }
}
