using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    /// <summary>
    /// Mirror of ClearTagYearIfNonExpiring: when IsTagYearUnknown is true, the trailer's TagYear is
    /// cleared and IsTagNonExpiring is reset.
    /// </summary>
    public class ClearTagYearIfUnknown : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearTagYearIfUnknown(IReferenceDataCache referenceDataCache, params string[] properties)
            : base(referenceDataCache, nameof(VehicleTrailer.IsTagYearUnknown))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the Tag Year if unknown
            if (model.IsTagYearUnknown)
            {
                // Resetting IsTagNonExpiring keeps unknown and non-expiring from both being true
                // for the same tag.
                model.TagYear = null;
                model.IsTagNonExpiring = false;
            }
        }
    }
}
