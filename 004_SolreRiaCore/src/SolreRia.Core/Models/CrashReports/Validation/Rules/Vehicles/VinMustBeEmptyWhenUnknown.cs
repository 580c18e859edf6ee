using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle identification number must be null or empty if the model year is unknown.
/// </summary>
public class VinMustBeEmptyWhenUnknown : VinMustBeEmptyWhenUnknownBase<Vehicle>
{
    /// <inheritdoc />
    public VinMustBeEmptyWhenUnknown(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }
}
