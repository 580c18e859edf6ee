/*
 * Specialises the generic value-collection business rule base to CrashReport documents.
 * TCollection must be a value collection of TValue within a CrashReport. Only the reference data
 * cache is forwarded, with no property names.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public abstract class CrashReportValueCollectionBusinessRuleBase<TChild, TCollection, TValue> : DocumentValueCollectionBusinessRuleBase<CrashReport, TChild, TCollection, TValue> where TChild : IDocumentNode<CrashReport> where TCollection : DocumentValueCollection<CrashReport, TValue>
    {
        protected CrashReportValueCollectionBusinessRuleBase(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
