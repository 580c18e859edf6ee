/*
 * Clears a vehicle's LiabilityInsuranceCompany whenever IsLiabilityInsuranceCompanyUnknown is
 * true, so a company name and an unknown mark never coexist.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsuranceCompanyIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsuranceCompanyIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsLiabilityInsuranceCompanyUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Liability Insurance Company if unknown
            if (model.IsLiabilityInsuranceCompanyUnknown)
            {
                // Nothing happens when the flag is false, so a company entered earlier stays until
                // the user marks it unknown.
                model.LiabilityInsuranceCompany = null;
            }
        }
    }
}
