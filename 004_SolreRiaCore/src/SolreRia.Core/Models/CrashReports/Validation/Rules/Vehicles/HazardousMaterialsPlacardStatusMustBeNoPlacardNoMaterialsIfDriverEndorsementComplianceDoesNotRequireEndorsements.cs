/*
 * Reports an error when the driver's endorsement compliance says no endorsements are required but
 * the vehicle's placard status shows a placard or hazardous materials. The rule takes two metadata
 * providers because the message describes both the vehicle and the driver. The record targets both
 * the vehicle's placard status and the driver's endorsement compliance, so each field is flagged.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsPlacardStatusMustBeNoPlacardNoMaterialsIfDriverEndorsementComplianceDoesNotRequireEndorsements : ValidationRuleBase<Vehicle>
{
    /// <summary>
    /// Used only to describe the driver in the message; it is set once in the constructor.
    /// </summary>
    protected IMetadataProvider<Driver> driverMetadataProvider;

    public HazardousMaterialsPlacardStatusMustBeNoPlacardNoMaterialsIfDriverEndorsementComplianceDoesNotRequireEndorsements(IMetadataProvider<Vehicle> metadataProvider, IMetadataProvider<Driver> driverMetadataProvider) : base(metadataProvider)
    {
        this.driverMetadataProvider = driverMetadataProvider;
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Skips vehicles with no driver, no endorsement compliance or no placard status, since all
        // three are read below.
        if (target.Driver is null ||
            target.Driver.EndorsementCompliance == null ||
            target.HazardousMaterialsPlacardStatus == null)
        {
            return;
        }

        if (!target.Driver.EndorsementCompliance.AreEndorsementsRequired)
        {
            // Either flag alone is enough. A status with HadHazardousMaterials true and HadPlacard
            // false still fails.
            if (target.HazardousMaterialsPlacardStatus.HadPlacard ||
                target.HazardousMaterialsPlacardStatus.HadHazardousMaterials)
            {
                // The message is built from two Append calls. The second starts with a space so
                // the two halves join into one sentence.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.HazardousMaterialsPlacardStatus))
                    .AddTarget(target.Driver, nameof(Driver.EndorsementCompliance))
                    .Append($"{this.MetadataProvider.GetHumanReadableDescription(target)}'s hazardous materials placard status (\"{target.HazardousMaterialsPlacardStatus.Name}\") requires a license endorsement,")
                    .Append($" but {this.driverMetadataProvider.GetHumanReadableDescription(target.Driver)}'s Endorsement Compliance is \"{target.Driver.EndorsementCompliance.Name}.\"");
            }
        }
    }
}
