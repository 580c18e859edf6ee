/*
 * Applies the shared tag-state presence rule from the VehicleRegistration rules namespace to
 * trailers. The generic base does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagStateMustNotBeEmpty : TagStateMustNotBeEmptyBase<VehicleTrailer>
{
    public TagStateMustNotBeEmpty(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }
}
