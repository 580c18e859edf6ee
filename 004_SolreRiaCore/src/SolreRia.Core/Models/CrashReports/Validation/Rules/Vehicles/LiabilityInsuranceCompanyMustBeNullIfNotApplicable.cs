/*
 * Marks the liability insurance company invalid when it holds any value while the vehicle is
 * uninsured or the company is marked unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceCompanyMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceCompanyMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null passes. An empty string is still a value, so "" with IsUninsured true is
        // reported.
        if (target.LiabilityInsuranceCompany is null)
        {
            return;
        }

        // Either flag alone is enough for the Invalid record.
        if (target.IsUninsured || target.IsLiabilityInsuranceCompanyUnknown)
        {
            report.AddRecord(ValidationStatus.Invalid)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.LiabilityInsuranceCompany))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.LiabilityInsuranceCompany)} must be null when {nameof(Vehicle.IsUninsured)} is true or {nameof(Vehicle.IsLiabilityInsuranceCompanyUnknown)} is true.");
        }
    }
}
