/*
 * Applies the shared tag-number length rule from the VehicleRegistration rules namespace to
 * trailers. All checking comes from that generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagNumberMustBeWithinMaximumLength : TagNumberMustBeWithinMaximumLengthBase<VehicleTrailer>
{
    public TagNumberMustBeWithinMaximumLength(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
