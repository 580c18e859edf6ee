/*
 * Binds the shared age-clearing rule to Passenger. All of the behaviour comes from
 * ClearAgeIfUnknownBase, which nulls Age while IsAgeUnknown is set.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearAgeIfUnknown : ClearAgeIfUnknownBase<Passenger>
    {
        public ClearAgeIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
    }
}
