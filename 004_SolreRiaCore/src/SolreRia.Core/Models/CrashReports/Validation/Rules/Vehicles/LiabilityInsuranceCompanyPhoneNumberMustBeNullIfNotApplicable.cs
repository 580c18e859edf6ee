/*
 * Marks the insurance company phone number invalid when it holds any value while the vehicle is
 * uninsured or the phone number is marked unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceCompanyPhoneNumberMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceCompanyPhoneNumberMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null passes. An empty string counts as a value and is reported if either flag is
        // set.
        if (target.LiabilityInsuranceCompanyPhoneNumber is null)
        {
            return;
        }

        // This uses the phone number's own unknown flag, not the company's, so an unknown company
        // does not by itself require the number to be null.
        if (target.IsUninsured || target.IsLiabilityInsuranceCompanyPhoneNumberUnknown)
        {
            report.AddRecord(ValidationStatus.Invalid)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.LiabilityInsuranceCompanyPhoneNumber))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.LiabilityInsuranceCompanyPhoneNumber)} must be null when {nameof(Vehicle.IsUninsured)} is true or {nameof(Vehicle.IsLiabilityInsuranceCompanyPhoneNumberUnknown)} is true.");
        }
    }
}
