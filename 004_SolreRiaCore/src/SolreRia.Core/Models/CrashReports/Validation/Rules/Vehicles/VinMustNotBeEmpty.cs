using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle identification number must not be null or empty.
/// </summary>
public class VinMustNotBeEmpty : VinMustNotBeEmptyBase<Vehicle>
{
    /// <inheritdoc />
    public VinMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }
}
