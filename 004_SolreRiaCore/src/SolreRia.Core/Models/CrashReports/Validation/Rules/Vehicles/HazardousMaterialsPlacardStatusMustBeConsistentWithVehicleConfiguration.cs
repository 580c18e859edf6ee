/*
 * Checks one direction of agreement between a vehicle's configuration and its placard status. A
 * configuration that has a hazardous materials placard must not be paired with a status saying
 * there was none.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsPlacardStatusMustBeConsistentWithVehicleConfiguration : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsPlacardStatusMustBeConsistentWithVehicleConfiguration(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // With either answer missing there is nothing to compare, and both values are dereferenced
        // below.
        if (target.HazardousMaterialsPlacardStatus == null ||
            target.VehicleConfiguration == null)
        {
            return;
        }

        // The reverse case, a status with a placard on a configuration without one, adds no record
        // here. The message quotes the configuration's Name.
        if (target.VehicleConfiguration.HasHazardousMaterialsPlacard && !target.HazardousMaterialsPlacardStatus.HadPlacard)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(Vehicle.HazardousMaterialsPlacardStatus))
                .Append($"The placard status for {this.MetadataProvider.GetHumanReadableDescription(target)} must be consistent with the vehicle's configuration, \"{target.VehicleConfiguration.Name}.\"");
        }
    }
}
