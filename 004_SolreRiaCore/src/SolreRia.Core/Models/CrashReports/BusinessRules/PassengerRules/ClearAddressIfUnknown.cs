/*
 * Blanks every address field of a Passenger whenever its IsAddressUnknown flag is true, and the
 * base class is given that flag's name. When the flag is false, nothing is touched and entered
 * values stay.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearAddressIfUnknown : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearAddressIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsAddressUnknown" })
        {
        }
        protected override void ApplyRule(Passenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsAddressUnknown)
            {
                model.AddressStreet = null;
                model.AddressCity = null;
                model.AddressState = null;
                // The state description is cleared together with the state, so no free text is
                // left describing a state that is no longer set.
                model.AddressStateDescription = null;
                model.AddressPostalCode = null;
            }
        }
    }
}
