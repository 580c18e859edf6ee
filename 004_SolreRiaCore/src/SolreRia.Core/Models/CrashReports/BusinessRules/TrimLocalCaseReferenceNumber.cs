/*
 * Trims leading and trailing whitespace from a crash report's LocalCaseReferenceNumber, so " R-7
 * " becomes "R-7". A null value passes through unchanged because of the null-conditional call.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class TrimLocalCaseReferenceNumber : CrashReportBusinessRuleBase
    {
        public TrimLocalCaseReferenceNumber(IReferenceDataCache referenceDataCache)
            :base(referenceDataCache, nameof(CrashReport.LocalCaseReferenceNumber))
        {
        }

        /// <summary>
        /// Reuses ApplyRule for initialization and passes null as the change, since the trim does
        /// not look at which property changed.
        /// </summary>
        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            this.ApplyRule(document, referenceData, null);
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // Trim Local Case Reference Number
            document.LocalCaseReferenceNumber = document.LocalCaseReferenceNumber?.Trim();
        }
    }
}
