/*
 * Clears DistanceTraveledAfterImpact once the vehicle is marked
 * IsDistanceTraveledAfterImpactUnknown, so the distance field and the unknown flag are never both
 * filled.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearDistanceTraveledAfterImpactIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearDistanceTraveledAfterImpactIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsDistanceTraveledAfterImpactUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Distance Traveled After Impact if the user does not know this value
            if (model.IsDistanceTraveledAfterImpactUnknown)
            {
                // A false flag leaves whatever distance is recorded, including null, exactly as it
                // is.
                model.DistanceTraveledAfterImpact = null;
            }
        }
    }
}
