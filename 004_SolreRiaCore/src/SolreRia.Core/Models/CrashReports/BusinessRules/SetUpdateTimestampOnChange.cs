/*
 * Sets UpdateTimestamp to the local DateTime.Now on every document property change and every
 * collection change. A change explicitly for UpdateTimestamp is skipped, so the rule's own write
 * does not restamp it.
 */
using System;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetUpdateTimestampOnChange : DocumentBusinessRuleBase<CrashReport>
    {
        public SetUpdateTimestampOnChange(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }

        protected override void OnPropertyChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (change.IsExplicitlyFor(nameof(CrashReport.UpdateTimestamp)))
            {
                return;
            }

            document.UpdateTimestamp = DateTime.Now;
        }

        protected override void OnCollectionChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
        {
            // Collection changes restamp unconditionally, with no self-exclusion check.
            document.UpdateTimestamp = DateTime.Now;
        }
    }
}
