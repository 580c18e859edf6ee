/*
 * Binds the shared date-of-birth clearing rule to Passenger. ClearDateOfBirthIfUnknownBase nulls
 * DateOfBirth while IsDateOfBirthUnknown is set.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearDateOfBirthIfUnknown : ClearDateOfBirthIfUnknownBase<Passenger>
    {
        public ClearDateOfBirthIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
