/*
 * Binds the generic ClearDateOfBirthIfUnknownBase rule to the Driver model; all of its behaviour
 * is inherited.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDateOfBirthIfUnknown
    : ClearDateOfBirthIfUnknownBase<Driver>
{
    public ClearDateOfBirthIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}
