/*
 * Gives the generic maximum-length rule the trailer's Make value. The constructor passes the
 * property name Make to the base, and this class has no length logic of its own.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class MakeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<VehicleTrailer>
{
    public MakeMustBeWithinMaximumLength(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider,
               nameof(VehicleTrailer.Make))
    {
    }

    protected override string GetValue(VehicleTrailer target)
    {
        return target.Make;
    }
}
