/*
 * Drops an engineer's free-text address state description unless a state is chosen and its
 * reference entry says it needs a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules
{
    public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Engineer>
    {
        public ClearAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Engineer.AddressState))
        {
        }

        protected override void ApplyRule(Engineer model, ReferenceDataFilter referenceData)
        {
            // A null state counts as not needing one, so clearing the state also clears its
            // description.
            if (model.AddressState == null || !model.AddressState.RequiresDescription)
            {
                model.AddressStateDescription = null;
            }
        }
    }
}
