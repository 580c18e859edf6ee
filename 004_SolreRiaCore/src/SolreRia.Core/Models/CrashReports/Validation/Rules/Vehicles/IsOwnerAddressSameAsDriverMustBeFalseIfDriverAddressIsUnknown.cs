/*
 * Stops "Same as driver" from being chosen for the owner's address when the driver's address is
 * marked unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class IsOwnerAddressSameAsDriverMustBeFalseIfDriverAddressIsUnknown : ValidationRuleBase<Vehicle>
{
    public IsOwnerAddressSameAsDriverMustBeFalseIfDriverAddressIsUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Without a driver there is no address to compare. That case is reported by
        // IsOwnerAddressSameAsDriverMustBeFalseIfVehicleHasNoDriver.
        if (target.Driver is null)
        {
            return;
        }

        // Both flags must be true for the error. A known driver address, or an owner address
        // entered separately, passes.
        if (target.IsOwnerAddressSameAsDriver && target.Driver.IsAddressUnknown)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.IsOwnerAddressSameAsDriver))
                  .Append($"You have indicated that the address of {this.MetadataProvider.GetHumanReadableDescription(target)} is unknown, so you cannot select \"Same as driver\" for the owner's address.");
        }
    }
}
