/*
 * Checks that, when a vehicle's sequence of events contains a pedestrian event, the crash report
 * lists a non-motorist typed as pedestrian but not other. Types flagged both pedestrian and other
 * are accepted only by the other-non-motorist rule.
 */
using System;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class NonMotoristsMustIncludePedestrianIfSequenceOfEventsInvolvesPedestrian : ValidationRuleBase<Vehicle>
    {
        public NonMotoristsMustIncludePedestrianIfSequenceOfEventsInvolvesPedestrian(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {

        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null or empty sequences of events pass.
            if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0)
            {
                return;
            }

            string message = $"At least one non-motorist in the report must have a type that matches {MetadataProvider.GetHumanReadableDescription(target)}'s sequence of events.";
            // Events with a null Event are ignored. Any one pedestrian event is enough to trigger
            // the check.
            if (target.SequenceOfEvents.Any(vehicleEvent => vehicleEvent.Event != null && vehicleEvent.Event.IsPedestrian))
            {
                // The untyped-entry test comes first, so the Type access in the next branch never
                // sees null.
                if (target.Root.NonMotorists == null || target.Root.NonMotorists.Count == 0 || target.Root.NonMotorists.Any(nm => nm.Type == null))
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target.Root, propertyName: nameof(CrashReport.NonMotorists))
                        .Append(message);
                }
                else if (!target.Root.NonMotorists.Any(nm => nm.Type.IsPedestrian && !nm.Type.IsOther))
                {
                    // Reached when all non-motorists are typed but none is a pedestrian without
                    // the IsOther flag. For example, a single entry flagged IsPedestrian and
                    // IsOther produces this record.
                    report.AddRecord(ValidationStatus.Matters)
                        .ForRule(this)
                        .AddTarget(target.Root, propertyName: nameof(CrashReport.NonMotorists))
                        .Append(message);
                }
            }
        }
    }
}
