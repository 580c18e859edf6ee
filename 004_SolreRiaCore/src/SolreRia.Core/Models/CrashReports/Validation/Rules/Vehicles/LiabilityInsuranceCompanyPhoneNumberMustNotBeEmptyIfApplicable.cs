/*
 * Requires the insurance company phone number unless the vehicle is uninsured or the number itself
 * is marked unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceCompanyPhoneNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceCompanyPhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Being uninsured exempts the number even if its unknown flag is clear.
        if (target.IsUninsured)
        {
            return;
        }

        // Only the number's own unknown flag counts here. The company's unknown flag does not
        // exempt the number.
        if (target.IsLiabilityInsuranceCompanyPhoneNumberUnknown)
        {
            return;
        }

        // Null, empty and whitespace-only text all count as missing.
        if (string.IsNullOrWhiteSpace(target.LiabilityInsuranceCompanyPhoneNumber))
        {
            report.AddRecord()
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.LiabilityInsuranceCompanyPhoneNumber))
                  .Append($"You must enter the phone number of the company that insured {this.MetadataProvider.GetHumanReadableDescription(target)}, select Unknown if the company is not known, or select Uninsured if it was not insured.");
        }
    }
}
