/*
 * Empties LiabilityInsuranceCompanyPhoneNumber when IsLiabilityInsuranceCompanyPhoneNumberUnknown
 * is true, keeping the number and its unknown flag from both holding values.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsuranceCompanyPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsuranceCompanyPhoneNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsLiabilityInsuranceCompanyPhoneNumberUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Liability Insurance Company Phone Number if unknown
            if (model.IsLiabilityInsuranceCompanyPhoneNumberUnknown)
            {
                // With the flag false, the phone number, whether set or null, is left as it
                // stands.
                model.LiabilityInsuranceCompanyPhoneNumber = null;
            }
        }
    }
}
