/*
 * Warns when a vehicle's liability policy expired before the crash date on the crash report, which
 * is reached through the vehicle's Root. If either date is missing the rule does nothing.
 * Otherwise the two dates are compared, and a two-line Warning suggests marking the vehicle
 * uninsured instead.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsurancePolicyExpirationDateMustBeOnOrAfterTheCrashDate : ValidationRuleBase<Vehicle>
    {
        public LiabilityInsurancePolicyExpirationDateMustBeOnOrAfterTheCrashDate(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            var crashReport = target.Root;
            // A missing date on either side is left for other rules and produces no record here.
            if (crashReport.CrashDate == null || target.LiabilityInsurancePolicyExpirationDate == null)
                return;
            else {
                var crashDate = crashReport.CrashDate.Value;

                // CompareTo is positive only when the crash date is later than the expiration
                // date. A crash one day after expiry gives a positive result and raises the
                // warning. Equal values give 0 and pass, so a policy ending on the crash date is
                // accepted.
                if (crashDate.CompareTo(target.LiabilityInsurancePolicyExpirationDate.Value) > 0)
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.LiabilityInsurancePolicyExpirationDate))
                        .AppendLine($"The expiration date you have entered for the liability insurance policy on {MetadataProvider.GetHumanReadableDescription(target)} indicates that the policy expired prior to the crash date.")
                        .Append($"If this is correct, you should instead indicate that the vehicle was uninsured at the time of the crash.");
            }
        }
    }
}
