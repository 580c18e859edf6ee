using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle usage description must be within the imposed maximum length.
/// </summary>
public class VehicleUsageDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehicleUsageDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.VehicleUsageDescription)
    {
    }

    /// <inheritdoc />
    protected override string GetValue(Vehicle target)
    {
        // Returns the description that the base rule checks against the limit for
        // VehicleUsageDescription. Null is passed on as is.
        return target.VehicleUsageDescription;
    }
}
