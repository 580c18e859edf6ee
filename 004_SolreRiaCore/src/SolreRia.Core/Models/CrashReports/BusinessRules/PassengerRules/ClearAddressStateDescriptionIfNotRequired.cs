/*
 * Drops a Passenger's free-text AddressStateDescription unless the chosen AddressState reference
 * entry says it needs one.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearAddressStateDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "AddressState" })
        {
        }
        protected override void ApplyRule(Passenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null state counts as not needing a description, so clearing the state also clears
            // its text.
            if (model.AddressState == null || !model.AddressState.RequiresDescription)
            {
                model.AddressStateDescription = null;
            }
        }
    }
}
