/*
 * Gives the generic maximum-length rule the vehicle's BodyTypeDescription. The constructor passes
 * that property name to the base, and this class holds no length logic itself.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class BodyTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    public BodyTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider,
               nameof(Vehicle.BodyTypeDescription))
    {
    }

    protected override string GetValue(Vehicle target)
    {
        return target.BodyTypeDescription;
    }
}
