/*
 * Binds the generic SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase rule to the
 * Engineer model; all of its logic comes from that base.
 */
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull
    : SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<Engineer>
{
    public SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}
