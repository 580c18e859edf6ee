/*
 * Blanks a property owner's street, city, state, state description and postal code once the owner
 * address is flagged unknown, so no leftover address data sits beside that flag.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonVehicularPropertyRules
{
    public class ClearOwnerAddressIfNotApplicable : CrashReportChildBusinessRuleBase<NonVehicularProperty>
    {
        public ClearOwnerAddressIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonVehicularProperty.IsOwnerAddressUnknown))
        {
        }

        protected override void ApplyRule(NonVehicularProperty model, ReferenceDataFilter referenceData)
        {
            // When the flag is false all owner address fields are left as entered, and this rule
            // never sets the flag itself.
            if (model.IsOwnerAddressUnknown)
            {
                model.OwnerAddressStreet = null;
                model.OwnerAddressCity = null;
                model.OwnerAddressState = null;
                model.OwnerAddressStateDescription = null;
                model.OwnerAddressPostalCode = null;
            }
        }
    }
}
