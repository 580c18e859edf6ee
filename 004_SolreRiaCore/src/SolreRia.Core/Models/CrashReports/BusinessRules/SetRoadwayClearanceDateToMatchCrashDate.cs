/*
 * Copies CrashDate into RoadwayClearanceDate when the crash date changes, unless both the
 * clearance date and time are already set. A date with no time is still replaced.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetRoadwayClearanceDateToMatchCrashDate : CrashReportBusinessRuleBase
    {
        public SetRoadwayClearanceDateToMatchCrashDate(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.CrashDate))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (!document.RoadwayClearanceDate.HasValue || !document.RoadwayClearanceTime.HasValue)
            {
                document.RoadwayClearanceDate = document.CrashDate;
            }
        }
    }
}
