/*
 * Applies the shared maximum length check to the liability insurance company phone number. The
 * base constructor receives the property name, and GetValue returns the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceCompanyPhoneNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceCompanyPhoneNumberMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.LiabilityInsuranceCompanyPhoneNumber))
    {
    }

    protected override string GetValue(Vehicle target)
    {
        return target.LiabilityInsuranceCompanyPhoneNumber;
    }
}
