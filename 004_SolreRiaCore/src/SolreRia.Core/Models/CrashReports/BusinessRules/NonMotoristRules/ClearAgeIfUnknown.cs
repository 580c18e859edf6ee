/*
 * Non-motorist form of the shared person rule for unknown ages; it adds only a constructor, so all
 * its behavior comes from ClearAgeIfUnknownBase.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearAgeIfUnknown :
        SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules.ClearAgeIfUnknownBase<NonMotorist>
    {
        public ClearAgeIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }
    }
}
