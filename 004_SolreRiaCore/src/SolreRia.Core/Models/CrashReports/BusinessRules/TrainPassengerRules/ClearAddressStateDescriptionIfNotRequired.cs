/*
 * Drops a TrainPassenger's free-text AddressStateDescription unless the chosen AddressState
 * reference entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearAddressStateDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "AddressState" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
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
