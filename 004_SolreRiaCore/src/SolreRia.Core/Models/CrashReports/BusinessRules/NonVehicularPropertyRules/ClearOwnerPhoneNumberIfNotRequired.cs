/*
 * Clears the property owner's phone number once the owner phone number is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonVehicularPropertyRules
{
    public class ClearOwnerPhoneNumberIfNotRequired : CrashReportChildBusinessRuleBase<NonVehicularProperty>
    {
        public ClearOwnerPhoneNumberIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonVehicularProperty.IsOwnerPhoneNumberUnknown))
        {
        }

        protected override void ApplyRule(NonVehicularProperty model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves the entered number as it is; the rule only reads the flag and
            // never changes it.
            if (model.IsOwnerPhoneNumberUnknown)
            {
                model.OwnerPhoneNumber = null;
            }
        }
    }
}
