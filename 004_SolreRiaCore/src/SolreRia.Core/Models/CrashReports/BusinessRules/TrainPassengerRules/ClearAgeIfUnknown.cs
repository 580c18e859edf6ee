/*
 * Binds the shared age-clearing rule to TrainPassenger. ClearAgeIfUnknownBase nulls Age while
 * IsAgeUnknown is set.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearAgeIfUnknown : ClearAgeIfUnknownBase<TrainPassenger>
    {
        public ClearAgeIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
