/*
 * Non-motorist form of the shared person rule that resets the unknown-age flag; it adds only a
 * constructor, so behavior comes from its base class.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class SetIsAgeUnknownToFalseWhenAgeIsNotNull :
        SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules.SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<NonMotorist>
    {
        public SetIsAgeUnknownToFalseWhenAgeIsNotNull(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }
    }
}
