using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle identification number must be within the imposed maximum length.
/// </summary>
public class VinMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VinMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.Vin)
    {
    }

    /// <inheritdoc />
    protected override string GetValue(Vehicle target)
    {
        // Returns the VIN that the base rule checks against the maximum length for Vin. Null is
        // passed on as is.
        return target.Vin;
    }
}
