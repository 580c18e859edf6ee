/*
 * Clears LiabilityInsurancePolicyExpirationDate once
 * IsLiabilityInsurancePolicyExpirationDateUnknown is true, so a date and an unknown mark never sit
 * side by side.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsurancePolicyExpirationDateIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsurancePolicyExpirationDateIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsLiabilityInsurancePolicyExpirationDateUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Policy Expiration Date if unknown
            if (model.IsLiabilityInsurancePolicyExpirationDateUnknown)
            {
                // If the flag is false the rule does nothing, and an existing date stays as
                // entered.
                model.LiabilityInsurancePolicyExpirationDate = null;
            }
        }
    }
}
