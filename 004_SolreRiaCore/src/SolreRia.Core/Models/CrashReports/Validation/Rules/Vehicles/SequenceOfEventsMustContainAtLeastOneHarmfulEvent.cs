/*
 * Warns when no item in a vehicle's sequence of events carries a harmful event. The record points
 * at the list, its count and the Event field of every item.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SequenceOfEventsMustContainAtLeastOneHarmfulEvent : ValidationRuleBase<Vehicle>
    {
        public SequenceOfEventsMustContainAtLeastOneHarmfulEvent(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Items whose Event is null are skipped rather than dereferenced. An empty list makes
            // Any false, so an empty sequence also triggers this warning. Example: with two items,
            // one with no event and one non-harmful, the rule gives a warning.
            if (!target.SequenceOfEvents.Any(x => x.Event != null && x.Event.IsHarmful))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SequenceOfEvents))
                    .AddTarget(target.SequenceOfEvents, nameof(target.SequenceOfEvents.Count))
                    .AddTargets(target.SequenceOfEvents, nameof(SequenceOfEventsItem.Event))
                    .Append(
                        $"At least one event in the sequence of events for {MetadataProvider.GetHumanReadableDescription(target)} must be a harmful event.");
            }
        }
    }
}
