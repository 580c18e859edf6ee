/*
 * Clears a trailer's Make whenever IsMakeUnknown is true, so a make and an unknown mark never
 * coexist on the same trailer.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearMakeIfUnknown : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearMakeIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(VehicleTrailer.IsMakeUnknown))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the make if unknown
            if (model.IsMakeUnknown)
            {
                // A false flag leaves the make, set or null, as it is.
                model.Make = null;
            }
        }
    }
}
