/*
 * Warns, without blocking, when a vehicle's sequence of events includes work zone equipment but no
 * other vehicle in the crash report has a working type. The other vehicles come from target.Root,
 * excluding this one, and the warning is attached to the root's Vehicles list.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// If the sequence of events for a vehicle involves work zone equipment, then the vehicles list should contain at least one other working vehicle.
/// </summary>
public class VehiclesShouldIncludeAtLeastOneOtherWorkZoneEquipmentIfSequenceOfEventsInvolvesWorkZoneEquipment : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehiclesShouldIncludeAtLeastOneOtherWorkZoneEquipmentIfSequenceOfEventsInvolvesWorkZoneEquipment(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // No events means no work zone involvement to check.
        if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0)
        {
            return;
        }

        // Events with a null Event are skipped when looking for work zone equipment.
        if (target.SequenceOfEvents.Any(ve => ve.Event != null && ve.Event.IsWorkZoneEquipment))
        {
            var warning = "Vehicles list should contain another working vehicle if " + base.MetadataProvider.GetHumanReadableDescription(target) +
                          "'s sequence of events involves work zone equipment.";
            // Unlike the moving and parked rules, an untyped vehicle gets no special handling
            // here; it simply does not count as working.
            var otherVehicles = new List<Vehicle>(target.Root.Vehicles.Where(v => target != v).ToList());
            if (otherVehicles.Any(v => v.Type != null && v.Type.IsWorking))
            {
                return;
            }

            // Also reached when this is the only vehicle, since the filtered list is then empty
            // and Any returns false.
            report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target.Root, nameof(CrashReport.Vehicles)).Append(warning);
        }
    }
}
