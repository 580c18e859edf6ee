/*
 * Blanks every address field of a TrainPassenger whenever its IsAddressUnknown flag is true. When
 * the flag is false, nothing changes and entered values stay.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearAddressIfUnknown : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearAddressIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsAddressUnknown" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsAddressUnknown)
            {
                model.AddressStreet = null;
                model.AddressCity = null;
                model.AddressState = null;
                // The state description is cleared with the state, so no text is left describing a
                // state that is no longer set.
                model.AddressStateDescription = null;
                model.AddressPostalCode = null;
            }
        }
    }
}
