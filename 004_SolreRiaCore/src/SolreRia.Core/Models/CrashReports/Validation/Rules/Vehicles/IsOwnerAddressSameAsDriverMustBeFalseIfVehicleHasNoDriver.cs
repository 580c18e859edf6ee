/*
 * Stops "Same as driver" from being chosen for the owner's address when the vehicle has no driver.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class IsOwnerAddressSameAsDriverMustBeFalseIfVehicleHasNoDriver : ValidationRuleBase<Vehicle>
{
    public IsOwnerAddressSameAsDriverMustBeFalseIfVehicleHasNoDriver(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // This is the case the unknown-address rule returns early on, so between them the two
        // rules cover both a missing driver and an unknown address.
        if (target.IsOwnerAddressSameAsDriver && target.Driver is null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.IsOwnerAddressSameAsDriver))
                  .Append($"You have indicated that {this.MetadataProvider.GetHumanReadableDescription(target)} had no driver, so you cannot select \"Same as driver\" for the owner's address.");
        }
    }
}
