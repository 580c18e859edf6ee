/*
 * Fixes the document type of the generic root-level business rule base to CrashReport and passes
 * the reference data cache and any property names straight through.
 */
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public abstract class CrashReportBusinessRuleBase : DocumentRootBusinessRuleBase<CrashReport>
    {
        protected CrashReportBusinessRuleBase(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, properties)
        {
        }
    }
}
