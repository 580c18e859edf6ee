/*
 * Copies PoliceNotificationDate into PoliceArrivalDate when the notification date changes, unless
 * both the arrival date and time are already set. The copied date can in turn trigger the on-scene
 * completion default.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetPoliceArrivalDateToMatchPoliceNotificationDate : CrashReportBusinessRuleBase
    {
        public SetPoliceArrivalDateToMatchPoliceNotificationDate(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.PoliceNotificationDate))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (!document.PoliceArrivalDate.HasValue || !document.PoliceArrivalTime.HasValue)
            {
                document.PoliceArrivalDate = document.PoliceNotificationDate;
            }
        }
    }
}
