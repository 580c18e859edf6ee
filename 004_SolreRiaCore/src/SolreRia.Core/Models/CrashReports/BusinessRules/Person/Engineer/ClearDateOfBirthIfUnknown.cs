/*
 * Binds the generic ClearDateOfBirthIfUnknownBase rule to the Engineer model; all of its behaviour
 * is inherited.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearDateOfBirthIfUnknown
    : ClearDateOfBirthIfUnknownBase<Engineer>
{
    public ClearDateOfBirthIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}
