/*
 * Clears a passenger's phone number once the phone number is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearPhoneNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.IsPhoneNumberUnknown))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves the number as entered, and this rule never sets the flag.
            if (model.IsPhoneNumberUnknown)
            {
                model.PhoneNumber = null;
            }
        }
    }
}
