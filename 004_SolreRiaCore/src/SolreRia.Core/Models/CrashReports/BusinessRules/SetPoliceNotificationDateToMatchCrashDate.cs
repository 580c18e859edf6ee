/*
 * Copies CrashDate into PoliceNotificationDate when the crash date changes, unless both the
 * notification date and time are already filled. A null crash date is copied as null.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetPoliceNotificationDateToMatchCrashDate : CrashReportBusinessRuleBase
    {
        public SetPoliceNotificationDateToMatchCrashDate(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.CrashDate))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (!document.PoliceNotificationDate.HasValue || !document.PoliceNotificationTime.HasValue)
            {
                document.PoliceNotificationDate = document.CrashDate;
            }
        }
    }
}
