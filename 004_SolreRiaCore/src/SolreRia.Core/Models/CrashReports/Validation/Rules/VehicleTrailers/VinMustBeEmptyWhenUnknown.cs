/*
 * Applies the shared rule for a VIN that is marked unknown to trailers. The generic base in the
 * VehicleRegistration rules namespace does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class VinMustBeEmptyWhenUnknown : VinMustBeEmptyWhenUnknownBase<VehicleTrailer>
{
    public VinMustBeEmptyWhenUnknown(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
