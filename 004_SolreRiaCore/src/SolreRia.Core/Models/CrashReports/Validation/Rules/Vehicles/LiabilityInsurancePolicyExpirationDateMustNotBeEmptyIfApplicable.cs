/*
 * Reports an Error when a vehicle's liability policy expiration date has no value and neither the
 * uninsured flag nor the unknown-date flag is set. The two flags are checked first, so either one
 * lifts the requirement.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsurancePolicyExpirationDateMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public LiabilityInsurancePolicyExpirationDateMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsUninsured)
                return;

            if (target.IsLiabilityInsurancePolicyExpirationDateUnknown)
                return;

            // Only a null date fails here. Whether a date that is present is acceptable is left to
            // the crash-date comparison rule.
            if (!target.LiabilityInsurancePolicyExpirationDate.HasValue)
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.LiabilityInsurancePolicyExpirationDate))
                    .Append($"You must enter the policy expiration date for {MetadataProvider.GetHumanReadableDescription(target)}, select Unknown if the number is not known, or select Uninsured if it was not insured.");
        }
    }
}
