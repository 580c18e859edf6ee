/*
 * Non-motorist form of the shared person rule that resets the unknown-birth-date flag; it adds
 * only a constructor, so behavior comes from its base class.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull :
        SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules.SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<NonMotorist>
    {
        public SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }
    }
}
