/*
 * When a witness has IsAddressUnknown set, this rule blanks every address part: street, city,
 * state, state description and postal code.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.WitnessRules
{
    public class ClearAddressFieldsIfNotApplicable : CrashReportChildBusinessRuleBase<Witness>
    {
        public ClearAddressFieldsIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Witness.IsAddressUnknown))
        {
        }

        protected override void ApplyRule(Witness model, ReferenceDataFilter referenceData)
        {
            // Clear the address fields if not applicable
            if (model.IsAddressUnknown)
            {
                // The state description is cleared along with the state itself, so no free text is
                // left over from a state that is no longer recorded. Unsetting the flag restores
                // nothing.
                model.AddressStreet = null;
                model.AddressCity = null;
                model.AddressState = null;
                model.AddressStateDescription = null;
                model.AddressPostalCode = null;
            }
        }
    }
}
