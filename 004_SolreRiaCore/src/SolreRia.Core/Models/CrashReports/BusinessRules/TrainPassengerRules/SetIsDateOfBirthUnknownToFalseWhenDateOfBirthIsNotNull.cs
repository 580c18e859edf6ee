/*
 * Binds the shared rule to TrainPassenger.
 * SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase clears IsDateOfBirthUnknown once
 * DateOfBirth has a value.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull : SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<TrainPassenger>
    {
        public SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
