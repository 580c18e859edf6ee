/*
 * Allows Unknown as a placard status only for a vehicle that left the scene. Any other vehicle
 * with that status gets an error.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsPlacardStatusMustNotBeUnknownIfVehicleDidNotLeaveScene : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsPlacardStatusMustNotBeUnknownIfVehicleDidNotLeaveScene(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // If the hit-and-run question is unanswered, or the vehicle did leave the scene, any
        // placard status is allowed through.
        if (target.HitAndRun == null ||
            target.HitAndRun.VehicleLeftScene)
        {
            return;
        }

        // Only a status that is present and tagged Unknown goes on to the error.
        if (target.HazardousMaterialsPlacardStatus == null || !target.HazardousMaterialsPlacardStatus.IsUnknown)
        {
            return;
        }

        // AppendLine followed by Append gives a two-line message: what was chosen, then when that
        // choice is allowed.
        report.AddRecord(ValidationStatus.Error)
              .ForRule(this)
              .AddTarget(target, nameof(Vehicle.HazardousMaterialsPlacardStatus))
              .AppendLine($"You selected Unknown for the hazardous materials placard status for {this.MetadataProvider.GetHumanReadableDescription(target)}.")
              .Append("This selection is only allowed for a vehicle that left the scene.");
    }
}
