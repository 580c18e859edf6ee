/*
 * Applies the shared maximum length check to the liability insurance company. The property name
 * goes to the base constructor, and GetValue supplies the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceCompanyMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceCompanyMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.LiabilityInsuranceCompany))
    {
    }

    protected override string GetValue(Vehicle target)
    {
        return target.LiabilityInsuranceCompany;
    }
}
