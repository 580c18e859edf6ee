/*
 * Empties LiabilityInsurancePolicyNumber whenever IsLiabilityInsurancePolicyNumberUnknown is true,
 * keeping a policy number and its unknown mark from coexisting.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsurancePolicyNumberIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsurancePolicyNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsLiabilityInsurancePolicyNumberUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Liability Insurance Policy Number if unknown
            if (model.IsLiabilityInsurancePolicyNumberUnknown)
            {
                // When the flag is false, the policy number, whether set or null, is left alone.
                model.LiabilityInsurancePolicyNumber = null;
            }
        }
    }
}
