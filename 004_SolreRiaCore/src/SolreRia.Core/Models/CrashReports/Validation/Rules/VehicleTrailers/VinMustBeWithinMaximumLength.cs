/*
 * Applies the shared VIN length rule to trailers. The generic base in the VehicleRegistration
 * rules namespace does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class VinMustBeWithinMaximumLength : VinMustBeWithinMaximumLengthBase<VehicleTrailer>
{
    public VinMustBeWithinMaximumLength(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
