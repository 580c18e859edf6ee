/*
 * Clears a vehicle's CommodityHauled value whenever IsCommodityHauledUnknown is true, so the
 * report does not hold a commodity alongside an unknown mark.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearCommodityHauledIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearCommodityHauledIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsCommodityHauledUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the commodity hauled if unknown
            if (model.IsCommodityHauledUnknown)
            {
                // When the flag is false, the existing commodity, including null, is left
                // untouched.
                model.CommodityHauled = null;
            }
        }
    }
}
