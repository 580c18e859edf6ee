/*
 * Cross-checks one vehicle against the rest of the crash report. If any event in its sequence is
 * flagged as a motor vehicle in transport, another vehicle reached through target.Root must have
 * an in-transport type. Records are attached to the root's Vehicles property rather than to the
 * vehicle. The result is Incomplete when there is no other vehicle or an untyped one is met first,
 * and Error when every other vehicle has a known type that is not in transport.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// If the sequence of events for a vehicle involves a motor vehicle in transport, then the list of all of the vehicles must
/// contain at least one other motor vehicle in transport.
/// </summary>
public class VehiclesMustIncludeAtLeastOneOtherMovingVehicleIfSequenceOfEventsInvolvesAnotherMovingVehicle : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehiclesMustIncludeAtLeastOneOtherMovingVehicleIfSequenceOfEventsInvolvesAnotherMovingVehicle(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null or empty sequence has nothing to check, so no record is added.
        if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0)
        {
            return;
        }

        // Events whose Event is null are skipped, so they neither trigger nor block the check.
        if (target.SequenceOfEvents.Any(ve => ve.Event != null && ve.Event.IsMotorVehicleInTransport))
        {
            var warning = "Vehicles list must contain another motor vehicle in transport if " + base.MetadataProvider.GetHumanReadableDescription(target) +
                          "'s sequence of events involves a motor vehicle in transport.";
            // Excludes the vehicle under check by reference, so a report holding only this vehicle
            // leaves the list empty.
            var vehicles = new List<Vehicle>(target.Root.Vehicles.Where(v => target != v).ToList());
            if (vehicles.Count == 0)
            {
                report.AddRecord(ValidationStatus.Incomplete).ForRule(this).AddTarget(target.Root, nameof(CrashReport.Vehicles)).Append(warning);
            }
            else
            {
                // Walks the other vehicles in list order and stops at the first one that settles
                // the outcome.
                foreach (var vehicle in vehicles)
                {
                    if (vehicle.Type != null && vehicle.Type.IsInTransport)
                    {
                        return;
                    }

                    // An untyped vehicle ends the search with Incomplete even if a later one is in
                    // transport: for [no type, in transport] the first vehicle decides.
                    if (vehicle.Type == null)
                    {
                        report.AddRecord(ValidationStatus.Incomplete).ForRule(this).AddTarget(target.Root, nameof(CrashReport.Vehicles)).Append(warning);
                        return;
                    }
                }

                // Reached only when every other vehicle has a type and none is in transport, for
                // example two parked vehicles.
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target.Root, nameof(CrashReport.Vehicles)).Append(warning);
            }
        }
    }
}
