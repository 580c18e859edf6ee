/*
 * Binds the shared date-of-birth clearing rule to TrainPassenger. ClearDateOfBirthIfUnknownBase
 * nulls DateOfBirth while IsDateOfBirthUnknown is set.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearDateOfBirthIfUnknown : ClearDateOfBirthIfUnknownBase<TrainPassenger>
    {
        public ClearDateOfBirthIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
