/*
 * Makes non-expiring and unknown exclusive for a trailer's tag year. When IsTagNonExpiring is
 * true, TagYear is cleared and the unknown flag reset.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearTagYearIfNonExpiring : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearTagYearIfNonExpiring(IReferenceDataCache referenceDataCache, params string[] properties)
            : base(referenceDataCache, nameof(VehicleTrailer.IsTagNonExpiring))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Non expiring tags cannot have any value for Tag Year
            if (model.IsTagNonExpiring)
            {
                // Both steps are needed: the year is emptied, and the unknown flag is dropped so
                // that it cannot stand beside non-expiring. ClearTagYearIfUnknown does the mirror
                // step.
                model.TagYear = null;
                model.IsTagYearUnknown = false;
            }
        }
    }
}
