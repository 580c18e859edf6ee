/*
 * Drops a non-motorist's free-text address state description unless a state is chosen and its
 * reference entry says it needs a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.AddressState))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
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
