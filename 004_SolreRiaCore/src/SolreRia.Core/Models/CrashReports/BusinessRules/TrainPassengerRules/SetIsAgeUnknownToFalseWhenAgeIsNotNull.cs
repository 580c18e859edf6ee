/*
 * Binds the shared rule to TrainPassenger. SetIsAgeUnknownToFalseWhenAgeIsNotNullBase clears
 * IsAgeUnknown once Age has a value.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class SetIsAgeUnknownToFalseWhenAgeIsNotNull : SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<TrainPassenger>
    {
        public SetIsAgeUnknownToFalseWhenAgeIsNotNull(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
