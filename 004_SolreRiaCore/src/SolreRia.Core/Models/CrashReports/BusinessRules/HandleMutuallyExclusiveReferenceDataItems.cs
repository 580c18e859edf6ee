/*
 * Binds the generic mutual-exclusion business rule to CrashReport documents. All behaviour comes
 * from the base class, which receives only the reference data cache.
 */
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class HandleMutuallyExclusiveReferenceDataItems : MutualExclusionBusinessRuleBase<CrashReport>
    {
        public HandleMutuallyExclusiveReferenceDataItems(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
