/*
 * Marks the liability insurance NAIC number invalid when it holds any value while the vehicle is
 * uninsured or the NAIC number is marked unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class LiabilityInsuranceNaicNumberMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
{
    public LiabilityInsuranceNaicNumberMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null passes, so "" is still reported when either flag is set.
        if (target.LiabilityInsuranceNaicNumber is null)
        {
            return;
        }

        // The NAIC number's own unknown flag is used, separate from the flags for the company and
        // the phone number.
        if (target.IsUninsured || target.IsLiabilityInsuranceNaicNumberUnknown)
        {
            report.AddRecord(ValidationStatus.Invalid)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.LiabilityInsuranceNaicNumber))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.LiabilityInsuranceNaicNumber)} must be null when {nameof(Vehicle.IsUninsured)} is true or {nameof(Vehicle.IsLiabilityInsuranceNaicNumberUnknown)} is true.");
        }
    }
}
