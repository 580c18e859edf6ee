/*
 * Applies the shared tag-number presence rule from the VehicleRegistration rules namespace to
 * trailers. The generic base does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagNumberMustNotBeEmpty : TagNumberMustNotBeEmptyBase<VehicleTrailer>
{
    public TagNumberMustNotBeEmpty(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
