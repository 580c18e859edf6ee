/*
 * Applies the shared maximum length check to a vehicle's hazardous materials ID. The constructor
 * passes the property name to the base rule, and GetValue hands it the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsIdMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    public HazardousMaterialsIdMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.HazardousMaterialsId))
    {
    }

    protected override string GetValue(Vehicle target)
    {
        return target.HazardousMaterialsId;
    }
}
