/*
 * Drops a property owner's address state description unless an owner state is chosen and its
 * reference entry says it needs a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonVehicularPropertyRules
{
    public class ClearOwnerAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonVehicularProperty>
    {
        public ClearOwnerAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonVehicularProperty.OwnerAddressState))
        {
        }

        protected override void ApplyRule(NonVehicularProperty model, ReferenceDataFilter referenceData)
        {
            // A null owner state counts as not needing one, so clearing the state also clears its
            // description.
            if (model.OwnerAddressState == null || !model.OwnerAddressState.RequiresDescription)
            {
                model.OwnerAddressStateDescription = null;
            }
        }
    }
}
