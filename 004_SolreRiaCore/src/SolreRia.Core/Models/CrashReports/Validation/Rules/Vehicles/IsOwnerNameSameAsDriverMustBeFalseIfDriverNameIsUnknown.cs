/*
 * Stops "Same as driver" from being chosen for the owner's name when the driver's name is marked
 * unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class IsOwnerNameSameAsDriverMustBeFalseIfDriverNameIsUnknown : ValidationRuleBase<Vehicle>
{
    public IsOwnerNameSameAsDriverMustBeFalseIfDriverNameIsUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A missing driver is reported by IsOwnerNameSameAsDriverMustBeFalseIfVehicleHasNoDriver.
        // Returning here also keeps Driver from being dereferenced.
        if (target.Driver is null)
        {
            return;
        }

        // Both flags must be true to report an error; if either is false the vehicle passes.
        if (target.IsOwnerNameSameAsDriver && target.Driver.IsNameUnknown)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.IsOwnerNameSameAsDriver))
                  .Append($"You have indicated that the name of {this.MetadataProvider.GetHumanReadableDescription(target)} is unknown, so you cannot select \"Same as driver\" for the owner's name.");
        }
    }
}
