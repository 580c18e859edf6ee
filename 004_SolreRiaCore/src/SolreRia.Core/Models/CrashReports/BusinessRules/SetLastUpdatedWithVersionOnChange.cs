/*
 * Stamps LastUpdatedWithVersion with the executing assembly's version on every document property
 * change and every collection change. The version is read once in the static constructor. A change
 * explicitly for LastUpdatedWithVersion is ignored, so the rule's own write does not stamp again.
 */
using System.Reflection;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetLastUpdatedWithVersionOnChange : DocumentBusinessRuleBase<CrashReport>
    {
        private static readonly System.Version Version;

        static SetLastUpdatedWithVersionOnChange()
        {
            // Read once per process; every instance stamps this same value.
            Version = Assembly.GetExecutingAssembly().GetName().Version;
        }

        public SetLastUpdatedWithVersionOnChange(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }

        protected override void OnPropertyChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (change.IsExplicitlyFor(nameof(CrashReport.LastUpdatedWithVersion)))
            {
                return;
            }

            document.LastUpdatedWithVersion = Version;
        }

        protected override void OnCollectionChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
        {
            // Collection changes stamp unconditionally, with no self-exclusion check.
            document.LastUpdatedWithVersion = Version;
        }
    }
}
