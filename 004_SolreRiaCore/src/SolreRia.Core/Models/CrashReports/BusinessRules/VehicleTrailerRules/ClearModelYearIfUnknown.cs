/*
 * Clears a trailer's ModelYear when IsModelYearUnknown is true, so a year and an unknown mark are
 * never both recorded.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearModelYearIfUnknown : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearModelYearIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(VehicleTrailer.IsModelYearUnknown))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the model year as needed
            if (model.IsModelYearUnknown)
            {
                // With the flag false, any year already entered stays exactly as it is.
                model.ModelYear = null;
            }
        }
    }
}
