/*
 * Flags a vehicle whose liability policy number is non-null while the vehicle is marked uninsured
 * or the number is marked unknown, and records a Critical result against the number.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsurancePolicyNumberMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
    {
        public LiabilityInsurancePolicyNumberMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The test is for null only, so an empty or whitespace-only string still counts as a
            // value and can trigger the record below.
            if (target.LiabilityInsurancePolicyNumber == null)
                return;

            // Either flag alone is enough to trigger the record.
            if (target.IsUninsured || target.IsLiabilityInsurancePolicyNumberUnknown)
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LiabilityInsurancePolicyNumber)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LiabilityInsurancePolicyNumber)} must be null when {nameof(target.IsUninsured)} is true or {nameof(target.IsLiabilityInsurancePolicyNumberUnknown)} is true.");
        }
    }
}
