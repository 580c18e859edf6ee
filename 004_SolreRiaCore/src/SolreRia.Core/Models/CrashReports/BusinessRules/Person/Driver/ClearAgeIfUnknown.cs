/*
 * Binds the generic ClearAgeIfUnknownBase rule to the Driver model; every step of the rule comes
 * from that base.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearAgeIfUnknown
    : ClearAgeIfUnknownBase<Driver>
{
    public ClearAgeIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}
