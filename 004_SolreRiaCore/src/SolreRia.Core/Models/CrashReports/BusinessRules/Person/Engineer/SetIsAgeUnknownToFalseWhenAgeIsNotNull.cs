/*
 * Binds the generic SetIsAgeUnknownToFalseWhenAgeIsNotNullBase rule to the Engineer model,
 * supplying only the reference data cache.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class SetIsAgeUnknownToFalseWhenAgeIsNotNull
    : SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<Engineer>
{
    public SetIsAgeUnknownToFalseWhenAgeIsNotNull(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}
