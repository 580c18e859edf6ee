/*
 * Raises an Invalid record when the first harmful event appears in no vehicle's sequence of
 * events. The check is skipped when no event is chosen, when there are no vehicles, or when any
 * vehicle has an empty sequence. On failure the record targets the event field and each vehicle's
 * SequenceOfEvents.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventMustAppearInSequenceOfEventsForAVehicle : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventMustAppearInSequenceOfEventsForAVehicle(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            if (target.Vehicles.Count == 0)
            {
                return;
            }

            // Either return ends the check without a record, so the outcome does not depend on
            // vehicle order: one vehicle with an empty sequence or one match anywhere passes the
            // report.
            foreach (var vehicle in target.Vehicles)
            {
                if (vehicle.SequenceOfEvents.Count == 0)
                {
                    return;
                }

                if (vehicle.SequenceOfEvents.Any(item => item.Event == target.FirstHarmfulEvent))
                {
                    return;
                }
            }

            var record = report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEvent))
                    .Append($"The event selected as first harmful event of the crash must appear in the sequence of events for at least one vehicle.");

            foreach(var vehicle in target.Vehicles)
            {
                record.AddTarget(vehicle, nameof(vehicle.SequenceOfEvents));
            }
        }
    }
}
