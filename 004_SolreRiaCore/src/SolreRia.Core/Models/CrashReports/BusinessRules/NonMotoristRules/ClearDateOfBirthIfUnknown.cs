/*
 * Non-motorist form of the shared person rule for unknown birth dates; it adds only a constructor,
 * so its behavior comes from ClearDateOfBirthIfUnknownBase.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearDateOfBirthIfUnknown :
        SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules.ClearDateOfBirthIfUnknownBase<NonMotorist>
    {
        public ClearDateOfBirthIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }
    }
}
