/*
 * Applies the shared VIN presence rule to trailers. The generic base does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class VinMustNotBeEmpty : VinMustNotBeEmptyBase<VehicleTrailer>
{
    public VinMustNotBeEmpty(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
