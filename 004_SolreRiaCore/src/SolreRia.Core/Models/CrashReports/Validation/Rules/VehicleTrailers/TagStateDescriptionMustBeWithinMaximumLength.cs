/*
 * Gives the generic maximum-length rule the trailer's TagStateDescription. The constructor passes
 * that property name to the base, and this class holds no length logic itself.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<VehicleTrailer>
{
    public TagStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider,
               nameof(VehicleTrailer.TagStateDescription))
    {
    }

    protected override string GetValue(VehicleTrailer target)
    {
        return target.TagStateDescription;
    }
}
