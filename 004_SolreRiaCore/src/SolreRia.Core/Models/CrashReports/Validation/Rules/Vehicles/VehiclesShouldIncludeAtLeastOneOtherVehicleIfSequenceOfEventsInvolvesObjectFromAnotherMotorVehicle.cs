using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// If the sequence of events for a vehicle involves an object from another motor vehicle, then the vehicles list should contain at least one other vehicle.
/// </summary>
public class VehiclesShouldIncludeAtLeastOneOtherVehicleIfSequenceOfEventsInvolvesObjectFromAnotherMotorVehicle : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehiclesShouldIncludeAtLeastOneOtherVehicleIfSequenceOfEventsInvolvesObjectFromAnotherMotorVehicle(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0)
        {
            return;
        }

        // Events that have not been chosen yet are ignored.
        if (target.SequenceOfEvents.Any(ve => ve.Event != null && ve.Event.IsObjectFromVehicle))
        {
            var warning = "Vehicles list should contain another vehicle if " + base.MetadataProvider.GetHumanReadableDescription(target) +
                          "'s sequence of events involves an object from another vehicle.";
            // The count includes this vehicle when it is listed, so a single-vehicle report
            // triggers the rule. It gives only a Warning, unlike the moving and parked rules.
            if (target.Root.Vehicles.Count < 2)
            {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target.Root, nameof(CrashReport.Vehicles)).Append(warning);
            }
        }
    }
}
