/*
 * Warns when any event in a vehicle's sequence of events is a cross-centerline event but the
 * permitted trafficway travel direction is not TwoWay. A null TrafficwayTravelDirection, or a null
 * or empty SequenceOfEvents, skips the check. The result is a Warning rather than an Error, so it
 * does not carry the weight of the Error rules in this namespace.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayTravelDirectionShouldBeTwoWayIfSequenceOfEventsInvolvesCrossCenterline : ValidationRuleBase<Vehicle>
    {
        public TrafficwayTravelDirectionShouldBeTwoWayIfSequenceOfEventsInvolvesCrossCenterline(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // We don't have enough information to check this...
            if (target.TrafficwayTravelDirection == null) return;

            // We can't check this unless the sequence of events is non-empty.
            if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0) return;

            // The message is built before the event check, so it is formatted on every call that
            // gets past the null guards, even when no record is added.
            string message = $"The permitted travel direction for {this.MetadataProvider.GetHumanReadableDescription(target)} should be \"Two-way\" if the sequence of events includes \"Cross centerline.\"";

            // We only need to check this if one of the events has CrossCenterline=true
            if (target.SequenceOfEvents.Any((ve) => ve.Event != null && ve.Event.IsCrossCenterline))
            {
                // For example, a sequence with one entry whose Event is null and one
                // cross-centerline event: the null entry is skipped by the lambda, the second
                // matches, and a direction without IsTwoWay yields the warning.
                if (!target.TrafficwayTravelDirection.IsTwoWay)
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.TrafficwayTravelDirection))
                        .Append(message);
                }
            }
        }
    }
}
