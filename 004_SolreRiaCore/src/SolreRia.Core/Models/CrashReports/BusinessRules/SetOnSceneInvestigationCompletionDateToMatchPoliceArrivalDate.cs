/*
 * Copies PoliceArrivalDate into OnSceneInvestigationCompletionDate when the arrival date changes,
 * unless both the completion date and time are already set. A date with no time is still
 * overwritten, and a null arrival date is copied as null.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetOnSceneInvestigationCompletionDateToMatchPoliceArrivalDate : CrashReportBusinessRuleBase
    {
        public SetOnSceneInvestigationCompletionDateToMatchPoliceArrivalDate(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.PoliceArrivalDate))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (!document.OnSceneInvestigationCompletionDate.HasValue || !document.OnSceneInvestigationCompletionTime.HasValue)
            {
                document.OnSceneInvestigationCompletionDate = document.PoliceArrivalDate;
            }
        }
    }
}
