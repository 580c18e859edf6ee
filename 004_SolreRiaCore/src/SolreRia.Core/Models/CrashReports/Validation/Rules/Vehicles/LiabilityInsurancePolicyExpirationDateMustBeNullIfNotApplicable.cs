/*
 * Flags a vehicle whose liability policy expiration date still holds a value while the vehicle is
 * marked uninsured or the date is marked unknown, and records a Critical result against that date.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsurancePolicyExpirationDateMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
    {
        public LiabilityInsurancePolicyExpirationDateMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null date passes this rule whatever the flags say.
            if (target.LiabilityInsurancePolicyExpirationDate == null)
                return;

            // Either flag alone is enough to trigger the record; the message text is built with
            // nameof, so renaming a property changes the text with it.
            if (target.IsUninsured || target.IsLiabilityInsurancePolicyExpirationDateUnknown)
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LiabilityInsurancePolicyExpirationDate)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LiabilityInsurancePolicyExpirationDate)} must be null when {nameof(target.IsUninsured)} is true or {nameof(target.IsLiabilityInsurancePolicyExpirationDateUnknown)} is true.");
        }
    }
}
