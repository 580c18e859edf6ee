/*
 * Reports an error on the crash report when its intersection traffic control is "No controls"
 * while this vehicle's sequence of events includes a traffic control support event.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class IntersectionTrafficControlMustNotBeNoIfSequenceOfEventsInvolvesTrafficControlSupport : ValidationRuleBase<Vehicle>
{
    public IntersectionTrafficControlMustNotBeNoIfSequenceOfEventsInvolvesTrafficControlSupport(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Guards the Any call below against a null list.
        if (target.SequenceOfEvents is null || target.SequenceOfEvents.Count == 0)
        {
            return;
        }

        // Events whose Event is null are passed over rather than dereferenced. For example, events
        // [null Event, traffic control support] with an IsNo control produce one error.
        if (target.SequenceOfEvents.Any(vehicleEvent => vehicleEvent.Event != null && vehicleEvent.Event.IsTrafficControlSupport) &&
            target.Root.IntersectionTrafficControl != null && target.Root.IntersectionTrafficControl.IsNo)
        {
            // The record targets the crash report's field, reached through Root, rather than the
            // vehicle. The vehicle is only named in the message.
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target.Root, nameof(CrashReport.IntersectionTrafficControl))
                .Append($"Intersection traffic control cannot have the value \"No controls\" if {this.MetadataProvider.GetHumanReadableDescription(target)}'s sequence of events involves a traffic control support.");
        }
    }
}
