/*
 * Clears a non-motorist's phone number once the phone number is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearPhoneNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.IsPhoneNumberUnknown))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves the number as entered, and this rule never sets the flag.
            if (model.IsPhoneNumberUnknown)
            {
                model.PhoneNumber = null;
            }
        }
    }
}
