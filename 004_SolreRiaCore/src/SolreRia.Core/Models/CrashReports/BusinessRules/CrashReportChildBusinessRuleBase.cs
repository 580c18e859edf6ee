/*
 * Specialises the generic child-node business rule base to CrashReport documents. TChild must be a
 * node of a CrashReport, and the cache and property names are passed through unchanged.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public abstract class CrashReportChildBusinessRuleBase<TChild> : DocumentChildBusinessRuleBase<CrashReport, TChild> where TChild : IDocumentNode<CrashReport>
    {
        protected CrashReportChildBusinessRuleBase(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, properties)
        {
        }
    }
}
