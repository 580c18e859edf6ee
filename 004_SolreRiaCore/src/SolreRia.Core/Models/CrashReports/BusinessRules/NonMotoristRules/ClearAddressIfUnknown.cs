/*
 * Blanks a non-motorist's street, city, state, state description and postal code once the address
 * is flagged unknown, so no leftover address data sits beside that flag.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearAddressIfUnknown : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearAddressIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.IsAddressUnknown))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // When the flag is false every address field is left as entered, and this rule never
            // sets the flag itself.
            if (model.IsAddressUnknown)
            {
                model.AddressStreet = null;
                model.AddressCity = null;
                model.AddressState = null;
                model.AddressStateDescription = null;
                model.AddressPostalCode = null;
            }
        }
    }
}
