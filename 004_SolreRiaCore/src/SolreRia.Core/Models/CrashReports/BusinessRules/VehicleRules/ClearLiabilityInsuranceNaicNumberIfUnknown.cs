/*
 * Clears LiabilityInsuranceNaicNumber whenever IsLiabilityInsuranceNaicNumberUnknown is true, so
 * the NAIC number and its unknown mark are never both present.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearLiabilityInsuranceNaicNumberIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearLiabilityInsuranceNaicNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsLiabilityInsuranceNaicNumberUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Liability Insurance NAIC Number if unknown
            if (model.IsLiabilityInsuranceNaicNumberUnknown)
            {
                // A false flag leaves the stored number, including null, unchanged.
                model.LiabilityInsuranceNaicNumber = null;
            }
        }
    }
}
