/*
 * When a vehicle is marked IsUninsured, this rule wipes all five liability insurance details:
 * company, phone number, NAIC number, policy number and policy expiration date. It clears both the
 * value and the matching unknown flag for each one.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsuranceFieldsIfIsUninsured : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsuranceFieldsIfIsUninsured(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsUninsured))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the related Liability Insurance fields if the Vehicle IsUninsured
            if (model.IsUninsured)
            {
                // Each pair is reset together: the unknown flag goes false and the value goes
                // null. An uninsured vehicle then carries neither a value nor an unknown marker
                // for any insurance detail. That leaves the per-field IfUnknown rules with no flag
                // set to act on.
                model.IsLiabilityInsuranceCompanyUnknown = false;
                model.LiabilityInsuranceCompany = null;

                model.IsLiabilityInsuranceCompanyPhoneNumberUnknown = false;
                model.LiabilityInsuranceCompanyPhoneNumber = null;

                model.IsLiabilityInsuranceNaicNumberUnknown = false;
                model.LiabilityInsuranceNaicNumber = null;

                model.IsLiabilityInsurancePolicyNumberUnknown = false;
                model.LiabilityInsurancePolicyNumber = null;

                model.IsLiabilityInsurancePolicyExpirationDateUnknown = false;
                // Unmarking IsUninsured restores nothing, so the cleared details must be entered
                // again.
                model.LiabilityInsurancePolicyExpirationDate = null;
            }
        }
    }
}
