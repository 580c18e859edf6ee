/*
 * Applies the shared maximum length check to the liability insurance NAIC number. The property
 * name goes to the base constructor, and GetValue returns the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceNaicNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceNaicNumberMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.LiabilityInsuranceNaicNumber))
    {
    }

    protected override string GetValue(Vehicle target)
    {
        return target.LiabilityInsuranceNaicNumber;
    }
}
