/*
 * Gives the generic maximum-length rule the trailer's Model value. The constructor passes the
 * property name Model to the base, and this class has no length logic of its own.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class ModelMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<VehicleTrailer>
{
    public ModelMustBeWithinMaximumLength(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider,
               nameof(VehicleTrailer.Model))
    {
    }

    protected override string GetValue(VehicleTrailer target)
    {
        return target.Model;
    }
}
