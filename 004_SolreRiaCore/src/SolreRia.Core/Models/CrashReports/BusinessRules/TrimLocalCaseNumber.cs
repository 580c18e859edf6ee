/*
 * Trims leading and trailing whitespace from a crash report's LocalCaseNumber, so "  AB12 " is
 * stored as "AB12", while a null number stays null through the null-conditional call.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class TrimLocalCaseNumber : CrashReportBusinessRuleBase
    {
        public TrimLocalCaseNumber(IReferenceDataCache referenceDataCache)
            :base(referenceDataCache, nameof(CrashReport.LocalCaseNumber))
        {
        }

        /// <summary>
        /// Runs the same trim from OnInitializeCore, passing null for the change argument, which
        /// ApplyRule never reads.
        /// </summary>
        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            this.ApplyRule(document, referenceData, null);
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // Trim Local Case Number
            document.LocalCaseNumber = document.LocalCaseNumber?.Trim();
        }
    }
}
