/*
 * Keeps a witness's AddressStateDescription only while AddressState is set and that entry has
 * RequiresDescription true.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.WitnessRules
{
    public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Witness>
    {
        public ClearAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Witness.AddressState))
        {
        }

        protected override void ApplyRule(Witness model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.AddressState == null || !model.AddressState.RequiresDescription)
            {
                // For example, switching to a state entry that needs no description, or clearing
                // the state, empties the text typed earlier.
                model.AddressStateDescription = null;
            }
        }
    }
}
